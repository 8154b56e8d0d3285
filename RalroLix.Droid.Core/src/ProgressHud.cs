// The modal busy indicator: one progress dialog at a time, shown and dismissed on the UI thread.
using Android.App;
using Android.Content;

namespace RalroLix.Droid.Core
{
	public static class ProgressHud
	{
		/// <summary>
		/// The only dialog tracked; Show dismisses it before opening the next one.
		/// </summary>
		static ProgressDialog current;

		public static void Show(Context ctx, string title = null, string message = null, bool cancelable = false)
		{
			RunOnUiThread(ctx, () =>
			{
				current?.Dismiss();
				current = ProgressDialog.Show(ctx, title, message ?? Globalization.LocalizedString("Loading"), true, cancelable);
			});
		}

		public static void Dismiss()
		{
			var hud = current;
			if (hud == null)
				return;
			RunOnUiThread(hud.Context, () =>
			{
				hud.Dismiss();
				// A Show that ran between the capture and this post has put a newer dialog here;
				// it stays tracked.
				if (current == hud)
					current = null;
			});
		}

		static void RunOnUiThread(Context ctx, System.Action action)
		{
			// Without an activity the action goes to the main looper instead.
			if (ctx is Activity activity)
				activity.RunOnUiThread(action);
			else
				new Android.OS.Handler(Android.OS.Looper.MainLooper).Post(action);
		}
	}
}
