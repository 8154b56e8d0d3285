// The in-app notifications the app holds back (by kind, e.g. "VoiceCall") while a screen such as a call is showing.
using System.Collections.Generic;

namespace RalroLix.Droid.Core
{
	public static class ApplicationHelper
	{
		static readonly HashSet<string> disabledInAppNotifications = new HashSet<string>();

		public static void DisableInAppNotificationFor(string kind)
		{
			lock (disabledInAppNotifications)
				disabledInAppNotifications.Add(kind);
		}

		public static void ClearDisabledInAppNotifications(string kind)
		{
			lock (disabledInAppNotifications)
				disabledInAppNotifications.Remove(kind);
		}
	}
}
