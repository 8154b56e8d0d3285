// Stand-in of the Android system around the app: boot, the activity stack and its lifecycle calls, toasts, dialogs and intents for the host's printout.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Android.App;
using Android.Content;

namespace DroidDevice
{
	public static class Device
	{
		public static Assembly App { get; private set; }
		public static string DataDir { get; private set; } = Path.Combine(Environment.CurrentDirectory, ".device-data");
		public static Application Application { get; private set; }
		public static string PackageName { get; private set; } = "app";
		/// <summary>The back stack, bottom first.</summary>
		public static readonly List<Activity> Activities = new List<Activity>();
		public static Activity Top => Activities.LastOrDefault();
		/// <summary>Dialogs showing, oldest first.</summary>
		public static readonly List<Dialog> Dialogs = new List<Dialog>();
		/// <summary>Toasts shown and intents sent outside the app since the host last took them.</summary>
		public static readonly List<string> Events = new List<string>();
		/// <summary>Toasts shown since the host last printed the screen.</summary>
		public static readonly List<string> Toasts = new List<string>();
		public static Android.Util.DisplayMetrics DisplayMetrics { get; } = new Android.Util.DisplayMetrics();

		/// <summary>Starts the app as Android does: its [Application] class, then the activity marked MainLauncher (a second boot closes the first app's activities).</summary>
		public static void Boot(Assembly app, string dataDir = null)
		{
			App = app;
			DataDir = Path.GetFullPath(dataDir ?? Environment.GetEnvironmentVariable("RALROLIX_DATA_DIR") ?? DataDir);
			Directory.CreateDirectory(DataDir);
			// The app's personal folder (SpecialFolder.Personal, where its database lives) is in its data folder, as on a device:
			// on .NET that is $HOME/Documents, and "" until the folder exists.
			Environment.SetEnvironmentVariable("HOME", DataDir);
			Directory.CreateDirectory(Path.Combine(DataDir, "Documents"));
			UiLoop.NewApp();
			ResourceTable.Load(app);
			var appType = app.GetTypes().FirstOrDefault(t => t.IsDefined(typeof(ApplicationAttribute), false));
			PackageName = appType?.Namespace?.ToLowerInvariant() ?? app.GetName().Name.ToLowerInvariant();
			UiLoop.Send(() =>
			{
				foreach (var old in Activities.AsEnumerable().Reverse().ToList())
					Remove(old, false);
				Dialogs.Clear();
				Toasts.Clear();
				Events.Clear();
				Application = appType == null ? new Application() : (Application)Activator.CreateInstance(appType, IntPtr.Zero, default(Android.Runtime.JniHandleOwnership));
				Application.Attach(Application);
				Application.OnCreate();
				var main = ActivityTypes.FirstOrDefault(t => t.GetCustomAttribute<ActivityAttribute>().MainLauncher);
				if (main != null)
					StartActivity(Application, new Intent(Application, main).AddFlags(ActivityFlags.NewTask), -1);
			});
			UiLoop.RunUntilIdle();
		}

		/// <summary>Activity classes marked [Activity] in the app and the assemblies it references.</summary>
		public static IEnumerable<Type> ActivityTypes =>
			new[] { App }.Concat(App.GetReferencedAssemblies().Select(n => { try { return Assembly.Load(n); } catch (Exception) { return null; } }).Where(a => a != null))
				.SelectMany(a => { try { return a.GetTypes(); } catch (ReflectionTypeLoadException e) { return e.Types.Where(t => t != null); } })
				.Where(t => !t.IsAbstract && typeof(Activity).IsAssignableFrom(t) && t.IsDefined(typeof(ActivityAttribute), false));

		public static Java.IO.File Folder(string name)
		{
			var path = Path.Combine(DataDir, name);
			Directory.CreateDirectory(path);
			return new Java.IO.File(path);
		}

		/// <summary>A menu item with the id, such as the action bar's up button (android.R.id.home).</summary>
		public static Android.Views.IMenuItem MenuItem(int id) => new Android.Views.MenuItem { ItemId = id };

		internal static void Event(string text)
		{
			lock (Events)
				Events.Add(text);
		}

		internal static Android.Graphics.Drawables.Drawable Placeholder(int id) => new Android.Graphics.Drawables.ColorDrawable(Android.Graphics.Color.Transparent);

		internal static void StartActivity(Context from, Intent intent, int requestCode)
		{
			if (intent.Component == null)
			{
				if (Gallery.Open(from as Activity, intent, requestCode))
					return;
				if (intent.Data?.Scheme == "market")
					throw new ActivityNotFoundException("No Activity found to handle " + intent);
				Event("intent: " + intent);
				return;
			}
			UiLoop.Post(() => Launch(from as Activity, intent, requestCode));
		}

		static void Launch(Activity caller, Intent intent, int requestCode)
		{
			var type = intent.Component;
			var mode = type.GetCustomAttribute<ActivityAttribute>()?.LaunchMode ?? Android.Content.PM.LaunchMode.Standard;
			var flags = intent.Flags;
			bool singleTop = mode == Android.Content.PM.LaunchMode.SingleTop || flags.HasFlag(ActivityFlags.SingleTop);
			bool clearTask = flags.HasFlag(ActivityFlags.NewTask) && flags.HasFlag(ActivityFlags.ClearTask);
			var existing = clearTask ? null : Activities.LastOrDefault(a => a.GetType() == type && !a.IsFinishing);
			if (existing != null && (mode == Android.Content.PM.LaunchMode.SingleTask || mode == Android.Content.PM.LaunchMode.SingleInstance || flags.HasFlag(ActivityFlags.ClearTop) || (singleTop && existing == Top)))
			{
				foreach (var above in Activities.Skip(Activities.IndexOf(existing) + 1).Reverse().ToList())
					Remove(above, false);
				if (flags.HasFlag(ActivityFlags.ClearTop) && !singleTop && mode == Android.Content.PM.LaunchMode.Standard)
					Remove(existing, false);
				else
				{
					existing.Lifecycle(Stage.Paused);
					existing.NewIntent(intent);
					existing.Lifecycle(Stage.Resumed);
					return;
				}
			}
			var previous = Top;
			previous?.Lifecycle(Stage.Paused);
			var activity = (Activity)Activator.CreateInstance(type);
			activity.Setup(intent, caller, requestCode);
			Activities.Add(activity);
			activity.Lifecycle(Stage.Resumed);
			foreach (var old in clearTask ? Activities.Where(a => a != activity).Reverse().ToList() : new List<Activity>())
				Remove(old, false);
			if (!activity.IsFinishing)
				previous?.Lifecycle(Stage.Stopped);
		}

		internal static void Finish(Activity activity) => UiLoop.Post(() => Remove(activity, true));

		/// <summary>Takes the activity off the stack; the one below gets its result and, if asked, comes back.</summary>
		static void Remove(Activity activity, bool resumeNext)
		{
			if (!Activities.Contains(activity))
				return;
			bool wasTop = activity == Top;
			activity.Lifecycle(Stage.Paused);
			Activities.Remove(activity);
			foreach (var d in Dialogs.Where(d => d.Owner == activity).ToList())
				d.Dismiss();
			var caller = activity.Caller;
			if (activity.RequestCode >= 0 && caller != null && Activities.Contains(caller))
			{
				caller.Lifecycle(Stage.Started);
				caller.ActivityResult(activity.RequestCode, activity.ResultCode, activity.ResultData);
			}
			if (wasTop && resumeNext)
				Top?.Lifecycle(Stage.Resumed);
			activity.Lifecycle(Stage.Destroyed);
		}

		/// <summary>The back button: closes the top dialog if it may be cancelled, else the top activity handles it.</summary>
		public static void Back()
		{
			var dialog = Dialogs.LastOrDefault();
			if (dialog != null)
			{
				if (dialog.Cancelable)
					dialog.Cancel();
				return;
			}
			Top?.OnBackPressed();
		}
	}

	/// <summary>Classes found by name: a C# full name, or a Java name that a [Register] attribute gives (case does not matter).</summary>
	public static class DeviceTypes
	{
		static Dictionary<string, Type> types;

		public static Type Find(string name)
		{
			if (types == null)
			{
				var all = new Dictionary<string, Type>(StringComparer.OrdinalIgnoreCase);
				foreach (var t in AppDomain.CurrentDomain.GetAssemblies().SelectMany(a => { try { return a.GetTypes(); } catch (ReflectionTypeLoadException ex) { return ex.Types.Where(x => x != null); } })
					.Where(t => typeof(Java.Lang.Object).IsAssignableFrom(t) && !t.IsAbstract && !t.IsGenericTypeDefinition))
				{
					all[t.FullName.Replace('+', '.')] = t;
					var register = t.GetCustomAttributes(false).FirstOrDefault(a => a.GetType().Name == "RegisterAttribute");
					if (register?.GetType().GetProperty("Name")?.GetValue(register) is string java)
						all.TryAdd(java.Replace('/', '.').Replace('$', '.'), t);
				}
				types = all;
			}
			return types.TryGetValue(name, out var type) ? type : null;
		}
	}

	public enum Stage { None, Created, Started, Resumed, Paused, Stopped, Destroyed }
}
