// Stand-in of the Mixpanel client: events tracked per project token are kept in memory (newest last) instead of being sent.
using System.Collections.Generic;
using Android.Content;

namespace Mixpanel
{
	public partial class MixpanelAPI : Java.Lang.Object
	{
		static readonly Dictionary<string, MixpanelAPI> instances = new Dictionary<string, MixpanelAPI>();

		public List<KeyValuePair<string, IDictionary<string, object>>> Events { get; } = new List<KeyValuePair<string, IDictionary<string, object>>>();

		public static MixpanelAPI GetInstance(Context context, string token)
		{
			lock (instances)
			{
				if (!instances.TryGetValue(token, out var api))
					instances[token] = api = new MixpanelAPI();
				return api;
			}
		}

		public void Track(string eventName, IDictionary<string, object> properties)
		{
			lock (Events)
				Events.Add(new KeyValuePair<string, IDictionary<string, object>>(eventName, properties));
		}
	}
}
