// Stand-in of Android.App (Application, Activity and its lifecycle, the manifest attributes), the window and the options menu.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using DroidDevice;

namespace Android.App
{
	public enum Result { Canceled = 0, Ok = -1, FirstUser = 1 }

	public partial class Application
	{
		public Application() { }
		protected Application(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) { }

		public virtual void OnCreate() { }
		public virtual void OnTerminate() { }
		public virtual void OnLowMemory() { }
		public override Context ApplicationContext => this;
		public static Context Context => Device.Application;
	}

	public partial class Activity
	{
		Stage stage;
		FrameLayout content;
		Window window;
		IMenu menu;
		string title;
		internal Activity Caller;
		internal int RequestCode = -1;
		internal Result ResultCode = Result.Canceled;
		internal Intent ResultData;

		public Activity() { }
		protected Activity(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) { }

		internal void Setup(Intent intent, Activity caller, int requestCode)
		{
			Intent = intent;
			Caller = caller;
			RequestCode = requestCode;
			Attach(Device.Application);
			// When the ActivityAttribute has no Label, the title falls back to the class name,
			// where Android falls back to the application's label.
			title = GetType().GetCustomAttribute<ActivityAttribute>()?.Label ?? GetType().Name;
		}

		internal Stage Stage => stage;
		public Intent Intent { get; set; }
		public Application Application => Device.Application;
		public bool IsFinishing { get; private set; }
		public bool IsDestroyed => stage == Stage.Destroyed;
		public virtual string Title { get => title; set => title = value; }
		public Java.Lang.ICharSequence TitleFormatted { get => title == null ? null : new Java.Lang.String(title); set => title = value?.ToString(); }
		public Window Window => window ??= new DeviceWindow(this);
		public virtual MenuInflater MenuInflater => new MenuInflater(this);
		public LayoutInflater LayoutInflater => LayoutInflater.From(this);
		/// <summary>
		/// Always null here; Android returns the view in the window that has focus.
		/// </summary>
		public View CurrentFocus => null;
		public Activity Parent => null;
		public ComponentName ComponentName => new ComponentName(this, GetType());

		/// <summary>The window's content frame (android.R.id.content) that SetContentView fills.</summary>
		public FrameLayout ContentFrame
		{
			get
			{
				if (content == null)
				{
					content = new FrameLayout(this);
					content.Id = Android.Resource.Id.Content;
					content.Window = Window;
				}
				return content;
			}
		}

		public virtual void SetContentView(int layoutResID)
		{
			ContentFrame.RemoveAllViews();
			LayoutInflater.Inflate(layoutResID, ContentFrame, true);
		}

		public virtual void SetContentView(View view)
		{
			ContentFrame.RemoveAllViews();
			ContentFrame.AddView(view);
		}

		public virtual void AddContentView(View view, ViewGroup.LayoutParams @params) => ContentFrame.AddView(view, @params);

		public View FindViewById(int id) => ContentFrame.FindViewById(id);
		public T FindViewById<T>(int id) where T : View => ContentFrame.FindViewById<T>(id);

		public void RunOnUiThread(Action action)
		{
			if (UiLoop.IsUiThread)
				action();
			else
				UiLoop.Post(action);
		}

		public void RunOnUiThread(Java.Lang.IRunnable action) => RunOnUiThread(action.Run);

		public override void StartActivity(Intent intent) => Device.StartActivity(this, intent, -1);
		public virtual void StartActivityForResult(Intent intent, int requestCode) => Device.StartActivity(this, intent, requestCode);
		public void StartActivityForResult(Type type, int requestCode) => StartActivityForResult(new Intent(this, type), requestCode);

		public void SetResult(Result resultCode) => SetResult(resultCode, null);

		public void SetResult(Result resultCode, Intent data)
		{
			ResultCode = resultCode;
			ResultData = data;
		}

		public virtual void Finish()
		{
			if (IsFinishing)
				return;
			IsFinishing = true;
			Device.Finish(this);
		}

		/// <summary>
		/// Finishes every activity the device holds, while Android finishes only this one and those
		/// below it in its task with the same affinity.
		/// </summary>
		public virtual void FinishAffinity()
		{
			foreach (var a in Device.Activities.ToList())
				a.Finish();
		}

		public virtual void OnBackPressed() => Finish();
		/// <summary>
		/// Moves nothing and always reports true; Android moves the task to the back and returns
		/// whether it did.
		/// </summary>
		public virtual bool MoveTaskToBack(bool nonRoot) => true;
		/// <summary>
		/// Always true with no check; Android throws when a feature is requested after the content
		/// view is set.
		/// </summary>
		public bool RequestWindowFeature(WindowFeatures featureId) => true;
		/// <summary>
		/// This and SetTheme below are empty here; Android plays the transition and applies the
		/// theme.
		/// </summary>
		public void OverridePendingTransition(int enterAnim, int exitAnim) { }
		public void SetTheme(int resid) { }

		public override Java.Lang.Object GetSystemService(string name) => base.GetSystemService(name);

		protected virtual void OnCreate(Bundle savedInstanceState) { }
		protected virtual void OnPostCreate(Bundle savedInstanceState) { }
		protected virtual void OnStart() { }
		protected virtual void OnRestart() { }
		protected virtual void OnResume() { }
		protected virtual void OnPostResume() { }
		protected virtual void OnPause() { }
		protected virtual void OnStop() { }
		protected virtual void OnDestroy() { }
		protected virtual void OnNewIntent(Intent intent) { }
		protected virtual void OnSaveInstanceState(Bundle outState) { }
		protected virtual void OnActivityResult(int requestCode, [Android.Runtime.GeneratedEnum] Result resultCode, Intent data) { }
		public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, [Android.Runtime.GeneratedEnum] Permission[] grantResults) { }
		public virtual void OnWindowFocusChanged(bool hasFocus) { }
		public virtual bool OnCreateOptionsMenu(IMenu menu) => true;
		public virtual bool OnPrepareOptionsMenu(IMenu menu) => true;
		public virtual bool OnOptionsItemSelected(IMenuItem item) => false;
		public virtual void InvalidateOptionsMenu() => menu = null;

		/// <summary>Moves the activity through the lifecycle calls to the stage asked for.</summary>
		internal void Lifecycle(Stage target)
		{
			while (stage != target && stage != Stage.Destroyed)
			{
				switch (stage)
				{
					case Stage.None:
						stage = Stage.Created;
						// Always passes a null saved state, so an activity is never restored from
						// a bundle as Android does after recreation.
						OnCreate(null);
						Dispatch(Stage.Created);
						OnPostCreate(null);
						break;
					case Stage.Created:
						if (target == Stage.Destroyed)
							Destroy();
						else if (target == Stage.Stopped || IsFinishing)
							return;
						else
						{
							stage = Stage.Started;
							OnStart();
							Dispatch(Stage.Started);
						}
						break;
					case Stage.Started:
					case Stage.Paused:
						if (target == Stage.Started || target == Stage.Paused || (target == Stage.Resumed && IsFinishing))
							return;
						if (target == Stage.Resumed)
						{
							stage = Stage.Resumed;
							OnResume();
							Dispatch(Stage.Resumed);
							OnPostResume();
						}
						else
						{
							stage = Stage.Stopped;
							OnStop();
							Dispatch(Stage.Stopped);
						}
						break;
					case Stage.Resumed:
						stage = Stage.Paused;
						Dispatch(Stage.Paused);
						OnPause();
						break;
					case Stage.Stopped:
						if (target == Stage.Paused)
							return;
						if (target == Stage.Destroyed)
							Destroy();
						else
						{
							stage = Stage.Started;
							OnRestart();
							OnStart();
							Dispatch(Stage.Started);
						}
						break;
				}
			}
		}

		void Destroy()
		{
			stage = Stage.Destroyed;
			Dispatch(Stage.Destroyed);
			OnDestroy();
		}

		/// <summary>Carries a lifecycle step to the parts that follow the activity (fragments).</summary>
		internal virtual void Dispatch(Stage stage) { }

		internal void NewIntent(Intent intent) => OnNewIntent(intent);
		internal void ActivityResult(int requestCode, Result resultCode, Intent data) => OnActivityResult(requestCode, resultCode, data);

		/// <summary>The options menu as the action bar shows it; built on first use and after InvalidateOptionsMenu.</summary>
		public IMenu OptionsMenu
		{
			get
			{
				if (menu == null)
				{
					var m = new Menu(this);
					menu = m;
					if (!(CreateOptionsMenu(m) && OnPrepareOptionsMenu(m)))
						m.Clear();
				}
				return menu;
			}
		}

		internal virtual bool CreateOptionsMenu(IMenu menu) => OnCreateOptionsMenu(menu);

		/// <summary>A menu item picked: the activity first, then its fragments.</summary>
		public virtual bool SelectMenuItem(IMenuItem item)
		{
			// A Click handler always counts as handled here, whatever it leaves in Handled;
			// Xamarin.Android passes Handled back, so false lets OnOptionsItemSelected run.
			if (item is MenuItem m && m.Click != null)
			{
				m.Click(m, new IMenuItemOnMenuItemClickEventArgs(true, m));
				return true;
			}
			return OnOptionsItemSelected(item);
		}
	}

	public sealed partial class ActivityAttribute : Attribute
	{
		public string Label { get; set; }
		public string Name { get; set; }
		public string Theme { get; set; }
		public string Icon { get; set; }
		public bool MainLauncher { get; set; }
		public bool NoHistory { get; set; }
		public bool Exported { get; set; }
		public bool ExcludeFromRecents { get; set; }
		public string ParentActivity { get; set; }
		public ScreenOrientation ScreenOrientation { get; set; }
		public LaunchMode LaunchMode { get; set; }
		public SoftInput WindowSoftInputMode { get; set; }
		public ConfigChanges ConfigurationChanges { get; set; }
	}

	public sealed partial class ApplicationAttribute : Attribute
	{
		public string Name { get; set; }
		public string Label { get; set; }
		public string Theme { get; set; }
		public string Icon { get; set; }
		public bool LargeHeap { get; set; }
		public bool SupportsRtl { get; set; }
		public bool Debuggable { get; set; }
		public bool AllowBackup { get; set; }
	}

	public sealed partial class ServiceAttribute : Attribute
	{
		public string Name { get; set; }
		public bool Exported { get; set; }
		public bool Enabled { get; set; }
		public string Permission { get; set; }
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed partial class IntentFilterAttribute : Attribute
	{
		public IntentFilterAttribute(string[] actions) { Actions = actions; }
		public string[] Actions { get; }
		public string[] Categories { get; set; }
		public string DataScheme { get; set; }
		public string DataHost { get; set; }
		public int Priority { get; set; }
	}

	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Assembly, AllowMultiple = true)]
	public sealed partial class MetaDataAttribute : Attribute
	{
		public MetaDataAttribute(string name) { Name = name; }
		public string Name { get; }
		public string Value { get; set; }
		public string Resource { get; set; }
	}

	/// <summary>Window of an activity: flags and modes are kept, its decor view is the content frame.</summary>
	sealed class DeviceWindow : Window
	{
		readonly Activity activity;
		public DeviceWindow(Activity activity) { this.activity = activity; }
		/// <summary>
		/// The decor view is the content frame itself; on Android the decor view is the window's
		/// root that holds the content frame.
		/// </summary>
		public override View DecorView => activity.ContentFrame;
	}
}

namespace Android.Content
{
	public partial class ComponentName : Java.Lang.Object
	{
		public ComponentName(Context context, Type type) { ClassName = type.FullName; PackageName = context?.PackageName; }
		public ComponentName(Context context, Java.Lang.Class cls) : this(context, cls.ManagedType) { }
		public string ClassName { get; }
		public string PackageName { get; }
	}
}

namespace Android.Content.PM
{
	public enum ScreenOrientation { Unspecified = -1, Landscape = 0, Portrait = 1, User = 2, Behind = 3, Sensor = 4, Nosensor = 5, SensorLandscape = 6, SensorPortrait = 7, FullSensor = 10, Locked = 14 }
	public enum LaunchMode { Standard = 0, SingleTop = 1, SingleTask = 2, SingleInstance = 3 }
	[Flags]
	public enum ConfigChanges { Orientation = 128, Keyboard = 16, KeyboardHidden = 32, ScreenSize = 1024, Locale = 4, LayoutDirection = 8192, UiMode = 512 }
	public enum Permission { Denied = -1, Granted = 0 }
}

namespace Android.Views
{
	[Flags]
	public enum WindowManagerFlags { Fullscreen = 1024, KeepScreenOn = 128, ShowWhenLocked = 524288, TurnScreenOn = 2097152, DismissKeyguard = 4194304, Secure = 8192, TranslucentStatus = 67108864, DrawsSystemBarBackgrounds = -2147483648, LayoutNoLimits = 512, ForceNotFullscreen = 2048 }
	[Flags]
	public enum SoftInput { StateUnspecified = 0, StateUnchanged = 1, StateHidden = 2, StateAlwaysHidden = 3, StateVisible = 4, StateAlwaysVisible = 5, AdjustUnspecified = 0, AdjustResize = 16, AdjustPan = 32, AdjustNothing = 48 }
	public enum WindowFeatures { NoTitle = 1, ActionBar = 8, ActionBarOverlay = 9, ContentTransitions = 12, ActivityTransitions = 13 }

	public partial class WindowManagerLayoutParams : ViewGroup.LayoutParams
	{
		public WindowManagerLayoutParams() : base(MatchParent, MatchParent) { }
	}

	public abstract partial class Window
	{
		public WindowManagerFlags Flags { get; private set; }
		public WindowManagerLayoutParams Attributes { get; set; } = new WindowManagerLayoutParams();
		public SoftInput SoftInputMode { get; private set; }

		public abstract View DecorView { get; }
		public void SetFlags(WindowManagerFlags flags, WindowManagerFlags mask) => Flags = (Flags & ~mask) | (flags & mask);
		public void AddFlags(WindowManagerFlags flags) => Flags |= flags;
		public void ClearFlags(WindowManagerFlags flags) => Flags &= ~flags;
		public void SetSoftInputMode(SoftInput mode) => SoftInputMode = mode;
		public bool RequestFeature(WindowFeatures featureId) => true;
		/// <summary>
		/// SetLayout, the background and the status bar colour are dropped, as the device draws
		/// nothing; Android applies them to the window.
		/// </summary>
		public void SetLayout(int width, int height) { }
		public void SetBackgroundDrawable(Android.Graphics.Drawables.Drawable drawable) { }
		public void SetBackgroundDrawableResource(int resId) { }
		public void SetStatusBarColor(Android.Graphics.Color color) { }
		public View FindViewById(int id) => DecorView.FindViewById(id);
	}

	public partial interface IMenu
	{
		IMenuItem Add(int groupId, int itemId, int order, string title);
		IMenuItem Add(string title);
		IMenuItem FindItem(int id);
		IMenuItem GetItem(int index);
		int Size();
		bool HasVisibleItems { get; }
		void RemoveItem(int id);
		void Clear();
	}

	public partial interface IMenuItem
	{
		int ItemId { get; }
		int GroupId { get; }
		int Order { get; }
		Java.Lang.ICharSequence TitleFormatted { get; }
		IMenuItem SetTitle(Java.Lang.ICharSequence title);
		IMenuItem SetTitle(int title);
		bool IsVisible { get; }
		IMenuItem SetVisible(bool visible);
		bool IsEnabled { get; }
		IMenuItem SetEnabled(bool enabled);
		bool IsChecked { get; }
		IMenuItem SetChecked(bool @checked);
		IMenuItem SetIcon(int iconRes);
		IMenuItem SetIcon(Android.Graphics.Drawables.Drawable icon);
		IMenuItem SetShowAsAction(ShowAsAction actionEnum);
		View ActionView { get; }
		IMenuItem SetActionView(View view);
	}

	public static class IMenuItemExtensions
	{
		public static IMenuItem SetTitle(this IMenuItem item, string title) => item.SetTitle(new Java.Lang.String(title ?? ""));
	}

	[Flags]
	public enum ShowAsAction { Never = 0, IfRoom = 1, Always = 2, WithText = 4, CollapseActionView = 8 }

	public partial class IMenuItemOnMenuItemClickEventArgs : EventArgs
	{
		public IMenuItemOnMenuItemClickEventArgs(bool handled, IMenuItem item) { Handled = handled; Item = item; }
		public bool Handled { get; set; }
		public IMenuItem Item { get; }
	}

	/// <summary>The options menu: items in order, with titles and ids from the menu XML or Add.</summary>
	sealed class Menu : Java.Lang.Object, IMenu
	{
		internal readonly Context Context;
		readonly List<MenuItem> items = new List<MenuItem>();

		public Menu(Context context) { Context = context; }

		public IMenuItem Add(int groupId, int itemId, int order, string title)
		{
			// Appended in call order, so Order is kept but not used to sort; Android places an
			// item by its order.
			var item = new MenuItem { ItemId = itemId, GroupId = groupId, Order = order, Title = title };
			items.Add(item);
			return item;
		}

		public IMenuItem Add(string title) => Add(0, 0, 0, title);
		public IMenuItem FindItem(int id) => items.FirstOrDefault(i => i.ItemId == id);
		public IMenuItem GetItem(int index) => items[index];
		public int Size() => items.Count;
		public bool HasVisibleItems => items.Any(i => i.IsVisible);
		/// <summary>
		/// Removes every item with the id; Android removes only the first match.
		/// </summary>
		public void RemoveItem(int id) => items.RemoveAll(i => i.ItemId == id);
		public void Clear() => items.Clear();
		internal IEnumerable<MenuItem> Items => items;
	}

	sealed class MenuItem : Java.Lang.Object, IMenuItem
	{
		public int ItemId { get; set; }
		public int GroupId { get; set; }
		public int Order { get; set; }
		public string Title { get; set; }
		public bool IsVisible { get; private set; } = true;
		public bool IsEnabled { get; private set; } = true;
		public bool IsChecked { get; private set; }
		public View ActionView { get; private set; }
		public EventHandler<IMenuItemOnMenuItemClickEventArgs> Click;

		public Java.Lang.ICharSequence TitleFormatted => new Java.Lang.String(Title ?? "");
		public IMenuItem SetTitle(Java.Lang.ICharSequence title) { Title = title?.ToString(); return this; }
		public IMenuItem SetTitle(int title) { Title = Device.Application.Resources.GetString(title); return this; }
		public IMenuItem SetVisible(bool visible) { IsVisible = visible; return this; }
		public IMenuItem SetEnabled(bool enabled) { IsEnabled = enabled; return this; }
		public IMenuItem SetChecked(bool @checked) { IsChecked = @checked; return this; }
		/// <summary>
		/// Icons and show-as-action are ignored here; Android keeps them on the item.
		/// </summary>
		public IMenuItem SetIcon(int iconRes) => this;
		public IMenuItem SetIcon(Android.Graphics.Drawables.Drawable icon) => this;
		public IMenuItem SetShowAsAction(ShowAsAction actionEnum) => this;
		public IMenuItem SetActionView(View view) { ActionView = view; return this; }
	}

	public partial class MenuInflater
	{
		readonly Context context;

		public MenuInflater(Context context) { this.context = context; }

		/// <summary>Adds the items of Resources/menu/NAME.xml: ids, titles (literal or @string), visibility and enabled state.</summary>
		public virtual void Inflate(int menuRes, IMenu menu)
		{
			XNamespace android = "http://schemas.android.com/apk/res/android";
			int order = 0;
			// Items nested in submenus join this menu flat, with group 0 and order by position;
			// Android builds submenus and also reads groups, checked state, icons and
			// showAsAction.
			foreach (var e in XDocument.Load(ResourceTable.File("menu", menuRes)).Descendants("item"))
			{
				var item = menu.Add(0, ResourceTable.Resolve((string)e.Attribute(android + "id")), order++, ResourceTable.Text((string)e.Attribute(android + "title")) ?? "");
				item.SetVisible((string)e.Attribute(android + "visible") != "false");
				item.SetEnabled((string)e.Attribute(android + "enabled") != "false");
			}
		}
	}
}
