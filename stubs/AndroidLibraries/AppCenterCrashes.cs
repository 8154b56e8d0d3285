// Stand-in of Microsoft.AppCenter.Crashes: handled errors are reported on standard error instead of being uploaded.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.AppCenter.Crashes
{
	public partial class Crashes
	{
		public static void TrackError(Exception exception, IDictionary<string, string> properties = null)
		{
			var where = properties != null && properties.TryGetValue("Method", out var method) ? " in " + method : "";
			Console.Error.WriteLine("[AppCenter] handled error" + where + ": " + exception.GetType().Name + ": " + exception.Message);
		}
	}
}
