// Stand-in of Mono.Android: the class hierarchy of the Android and Java types the project uses.
// Members live in the other files of stubs/Android, as further parts of these partial types.
using System;

namespace Android.Runtime
{
	public partial interface IJavaObject : IDisposable { }
}

namespace Java.Interop
{
	public partial interface IJavaPeerable : IDisposable { }
}

namespace Java.Lang
{
	public partial class Object : Android.Runtime.IJavaObject, Java.Interop.IJavaPeerable { }
	public partial class Throwable : System.Exception, Android.Runtime.IJavaObject, Java.Interop.IJavaPeerable { }
	public partial class Exception : Throwable { }
	public partial class RuntimeException : Exception { }
	public partial class Error : Throwable { }
	public partial class Enum : Object { }
	public partial class Class : Object { }
	public partial interface ICharSequence : Android.Runtime.IJavaObject { }
	public sealed partial class String : Object, ICharSequence { }
	public partial interface IRunnable : Android.Runtime.IJavaObject { }
	public partial class Runnable : Object, IRunnable { }
	public partial class Thread : Object, IRunnable { }
}

namespace Android.OS
{
	public partial interface IParcelable : Android.Runtime.IJavaObject { }
	public partial interface IBinder : Android.Runtime.IJavaObject { }
	public sealed partial class Parcel : Java.Lang.Object { }
	public partial class BaseBundle : Java.Lang.Object { }
	public sealed partial class Bundle : BaseBundle, IParcelable { }
	public partial class Handler : Java.Lang.Object { }
	public sealed partial class Looper : Java.Lang.Object { }
	public partial class ResultReceiver : Java.Lang.Object, IParcelable { }
}

namespace Android.Content
{
	public abstract partial class Context : Java.Lang.Object { }
	public partial class ContextWrapper : Context { }
	public partial class Intent : Java.Lang.Object, Android.OS.IParcelable { }
	public partial interface ISharedPreferences : Android.Runtime.IJavaObject { }
	public partial interface ISharedPreferencesEditor : Android.Runtime.IJavaObject { }
	public partial interface IDialogInterface : Android.Runtime.IJavaObject { }
	public partial interface IDialogInterfaceOnClickListener : Android.Runtime.IJavaObject { }
	public partial class BroadcastReceiver : Java.Lang.Object { }
}

namespace Android.Content.Res
{
	public partial class Resources : Java.Lang.Object { }
}

namespace Android.Views
{
	public partial class ContextThemeWrapper : Android.Content.ContextWrapper { }
	public partial interface IViewParent : Android.Runtime.IJavaObject { }
	public partial interface IViewManager : Android.Runtime.IJavaObject { }
	public partial class View : Java.Lang.Object
	{
		public partial interface IOnClickListener : Android.Runtime.IJavaObject { }
		public partial interface IOnTouchListener : Android.Runtime.IJavaObject { }
		public partial interface IOnKeyListener : Android.Runtime.IJavaObject { }
		public partial interface IOnLongClickListener : Android.Runtime.IJavaObject { }
	}
	public abstract partial class ViewGroup : View, IViewParent, IViewManager
	{
		public partial class LayoutParams : Java.Lang.Object { }
		public partial class MarginLayoutParams : LayoutParams { }
	}
	public abstract partial class LayoutInflater : Java.Lang.Object { }
	public partial interface IMenu : Android.Runtime.IJavaObject { }
	public partial interface IMenuItem : Android.Runtime.IJavaObject { }
	public partial class MenuInflater : Java.Lang.Object { }
	public abstract partial class InputEvent : Java.Lang.Object, Android.OS.IParcelable { }
	public sealed partial class MotionEvent : InputEvent { }
	public partial class KeyEvent : InputEvent { }
	public abstract partial class Window : Java.Lang.Object { }
	public partial interface IWindowManager : IViewManager { }
	public partial class Display : Java.Lang.Object { }
}

namespace Android.Util
{
	public partial interface IAttributeSet : Android.Runtime.IJavaObject { }
	public partial class DisplayMetrics : Java.Lang.Object { }
}

namespace Android.Graphics
{
	public partial class Canvas : Java.Lang.Object { }
	public sealed partial class Bitmap : Java.Lang.Object, Android.OS.IParcelable { }
	public partial class Typeface : Java.Lang.Object { }
	public sealed partial class Rect : Java.Lang.Object, Android.OS.IParcelable { }
	public partial class Point : Java.Lang.Object, Android.OS.IParcelable { }
	public partial class Paint : Java.Lang.Object { }
}

namespace Android.Graphics.Drawables
{
	public abstract partial class Drawable : Java.Lang.Object { }
}

namespace Android.App
{
	public partial class Application : Android.Content.ContextWrapper { }
	public partial class Activity : Android.Views.ContextThemeWrapper { }
	public partial class Dialog : Java.Lang.Object, Android.Content.IDialogInterface { }
	public partial class AlertDialog : Dialog
	{
		public partial class Builder : Java.Lang.Object { }
	}
	public partial class ProgressDialog : AlertDialog { }
	public partial class Fragment : Java.Lang.Object { }
	public sealed partial class PendingIntent : Java.Lang.Object, Android.OS.IParcelable { }
	public abstract partial class Service : Android.Content.ContextWrapper { }
	public abstract partial class IntentService : Service { }
}

namespace Android.Widget
{
	public partial class TextView : Android.Views.View { }
	public partial class EditText : TextView { }
	public partial class Button : TextView { }
	public abstract partial class CompoundButton : Button { }
	public partial class CheckBox : CompoundButton { }
	public partial class RadioButton : CompoundButton { }
	public partial class ImageView : Android.Views.View { }
	public partial class ImageButton : ImageView { }
	public partial class FrameLayout : Android.Views.ViewGroup { }
	public partial class LinearLayout : Android.Views.ViewGroup { }
	public partial class RelativeLayout : Android.Views.ViewGroup { }
	public partial class ScrollView : FrameLayout { }
	public partial class HorizontalScrollView : FrameLayout { }
	public partial interface IAdapter : Android.Runtime.IJavaObject { }
	public partial interface IListAdapter : IAdapter { }
	public partial interface ISpinnerAdapter : IAdapter { }
	public abstract partial class AdapterView : Android.Views.ViewGroup { }
	public abstract partial class AdapterView<T> : AdapterView where T : class, IAdapter { }
	public abstract partial class AbsListView : AdapterView<IListAdapter> { }
	public partial class ListView : AbsListView { }
	public partial class GridView : AbsListView { }
	public abstract partial class BaseAdapter : Java.Lang.Object, IListAdapter, ISpinnerAdapter { }
	public abstract partial class BaseAdapter<T> : BaseAdapter { }
	public partial class ProgressBar : Android.Views.View { }
	public abstract partial class AbsSeekBar : ProgressBar { }
	public partial class SeekBar : AbsSeekBar { }
	public partial class Toast : Java.Lang.Object { }
	public partial class DatePicker : FrameLayout { }
	public sealed partial class Space : Android.Views.View { }
}

namespace Android.Webkit
{
	public partial class WebView : Android.Widget.AbsoluteLayout { }
}

namespace Android.Widget
{
	public partial class AbsoluteLayout : Android.Views.ViewGroup { }
}

namespace Android.Support.V4.App
{
	public partial class Fragment : Java.Lang.Object { }
	public partial class FragmentActivity : Android.App.Activity { }
	public abstract partial class FragmentManager : Java.Lang.Object { }
	public abstract partial class FragmentTransaction : Java.Lang.Object { }
	public abstract partial class JobIntentService : Android.App.Service { }
}

namespace Android.Support.V7.App
{
	public partial class AppCompatActivity : Android.Support.V4.App.FragmentActivity { }
	public partial class AppCompatDialog : Android.App.Dialog { }
	public partial class AlertDialog : AppCompatDialog
	{
		public partial class Builder : Java.Lang.Object { }
	}
	public abstract partial class ActionBar : Java.Lang.Object { }
}

namespace Android.Support.V7.Widget
{
	public partial class RecyclerView : Android.Views.ViewGroup
	{
		public abstract partial class Adapter : Java.Lang.Object { }
		public abstract partial class ViewHolder : Java.Lang.Object { }
		public abstract partial class LayoutManager : Java.Lang.Object { }
	}
	public partial class LinearLayoutManager : RecyclerView.LayoutManager { }
	public partial class Toolbar : Android.Views.ViewGroup { }
}

namespace Android.Support.V4.View
{
	public partial class ViewPager : Android.Views.ViewGroup { }
	public abstract partial class PagerAdapter : Java.Lang.Object { }
}

namespace Android.Support.Design.Widget
{
	public partial class TabLayout : Android.Widget.HorizontalScrollView { }
}
