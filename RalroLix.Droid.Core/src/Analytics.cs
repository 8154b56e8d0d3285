// Product analytics: events with their properties, sent to Mixpanel.
using System;
using System.Collections.Generic;
using Mixpanel;

namespace RalroLix.Droid.Core
{
	public static class Analytics
	{
		public static string MixpanelToken = "YOUR_MIXPANEL_TOKEN";

		public static void Track(string eventName, IDictionary<string, object> properties = null)
		{
			// Failures are logged and not rethrown, so tracking never interrupts the caller.
			try
			{
				// The instance is fetched on each call with the app-wide context.
				MixpanelAPI.GetInstance(MainApplicationBase.GlobalContext, MixpanelToken).Track(eventName, properties);
			}
			catch (Exception ex)
			{
				Logger.LogException(ex);
			}
		}
	}
}
