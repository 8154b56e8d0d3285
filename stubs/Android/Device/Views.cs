// Stand-in of Android.Views: views keep their properties and fire their listeners; the layout inflater builds view trees from the app's layout XML.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.Content;
using Android.Graphics.Drawables;
using DroidDevice;

namespace Android.Views
{
	public partial class ContextThemeWrapper
	{
		/// <summary>
		/// A ViewGroup keeps its children in a list and sets each child's parent link, which
		/// RootView, IsShown and FindViewById walk. A view counts as on screen only once its root
		/// group has a Window set. LayoutInflater.Inflate loads a layout file and builds each
		/// element through Build. Build adds each view to its parent before building that view's
		/// own children, and calls OnFinishInflate last.
		/// </summary>
		public ContextThemeWrapper() { }
		public ContextThemeWrapper(Context context, int themeResId) : base(context) { }
		protected ContextThemeWrapper(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) { }
	}

	public enum ViewStates { Visible = 0, Invisible = 4, Gone = 8 }
	public enum LayoutDirection { Ltr = 0, Rtl = 1, Inherit = 2, Locale = 3 }
	public enum TextAlignment { Inherit = 0, Gravity = 1, TextStart = 2, TextEnd = 3, Center = 4, ViewStart = 5, ViewEnd = 6 }

	[Flags]
	public enum GravityFlags
	{
		NoGravity = 0, Left = 3, Right = 5, Top = 48, Bottom = 80, CenterVertical = 16, CenterHorizontal = 1, Center = 17,
		Start = 8388611, End = 8388613, FillVertical = 112, FillHorizontal = 7, Fill = 119,
	}

	public partial class View
	{
		public const int NoId = -1;

		int id = NoId;
		ViewStates visibility;
		bool enabled = true;
		IOnClickListener clickListener;
		IOnLongClickListener longClickListener;
		IOnTouchListener touchListener;
		IOnKeyListener keyListener;
		Dictionary<int, Java.Lang.Object> keyedTags;
		internal ViewGroup parent;

		public virtual int Id { get => id; set => id = value; }
		public virtual ViewStates Visibility { get => visibility; set => visibility = value; }
		public virtual bool Enabled { get => enabled; set => enabled = value; }
		public virtual Java.Lang.Object Tag { get; set; }
		public Java.Lang.Object GetTag(int key) => keyedTags != null && keyedTags.TryGetValue(key, out var t) ? t : null;
		public void SetTag(int key, Java.Lang.Object tag) => (keyedTags ??= new Dictionary<int, Java.Lang.Object>())[key] = tag;
		public IViewParent Parent => parent;
		public View RootView => parent == null ? this : parent.RootView;
		public virtual ViewGroup.LayoutParams LayoutParameters { get; set; }
		public Android.Content.Res.Resources Resources => Context?.Resources ?? Android.Content.Res.Resources.System;
		/// <summary>Shown when it and all its parents are visible and it is attached to a window.</summary>
		public bool IsShown => Visibility == ViewStates.Visible && (parent == null ? IsAttachedToWindow : parent.IsShown);
		public bool IsAttachedToWindow => (RootView as ViewGroup)?.Window != null;
		/// <summary>
		/// Always null here, unlike Android, which gives the window's token once the view is
		/// attached.
		/// </summary>
		public Android.OS.IBinder WindowToken => null;

		public virtual bool Clickable { get; set; }
		public virtual bool LongClickable { get; set; }
		public virtual bool Focusable { get; set; }
		public virtual bool FocusableInTouchMode { get; set; }
		public virtual bool Selected { get; set; }
		public virtual bool Activated { get; set; }
		public virtual bool Pressed { get; set; }
		public virtual float Alpha { get; set; } = 1;
		public virtual float TranslationX { get; set; }
		public virtual float TranslationY { get; set; }
		public virtual float ScaleX { get; set; } = 1;
		public virtual float ScaleY { get; set; } = 1;
		public virtual float Rotation { get; set; }
		public virtual float Elevation { get; set; }
		public virtual Android.Animation.StateListAnimator StateListAnimator { get; set; }
		public virtual float GetX() => Left + TranslationX;
		public virtual float GetY() => Top + TranslationY;
		public virtual void SetX(float x) => TranslationX = x - Left;
		public virtual void SetY(float y) => TranslationY = y - Top;
		public virtual LayoutDirection LayoutDirection { get; set; }
		public virtual TextAlignment TextAlignment { get; set; }
		public virtual Drawable Background { get; set; }
		public int Left { get; private set; }
		public int Top { get; private set; }
		public int Right { get; private set; }
		public int Bottom { get; private set; }
		public int Width => Right - Left;
		public int Height => Bottom - Top;
		public int MeasuredWidth { get; private set; }
		public int MeasuredHeight { get; private set; }
		public int PaddingLeft { get; private set; }
		public int PaddingTop { get; private set; }
		public int PaddingRight { get; private set; }
		public int PaddingBottom { get; private set; }
		public int ScrollX { get; set; }
		public int ScrollY { get; set; }
		public virtual int MinimumHeight { get; set; }
		public virtual int MinimumWidth { get; set; }

		/// <summary>The part of the window not covered: the whole screen (no keyboard shows).</summary>
		public void GetWindowVisibleDisplayFrame(Android.Graphics.Rect outRect) { outRect.Left = 0; outRect.Top = 0; outRect.Right = Device.DisplayMetrics.WidthPixels; outRect.Bottom = Device.DisplayMetrics.HeightPixels; }
		public void SetPadding(int left, int top, int right, int bottom) { PaddingLeft = left; PaddingTop = top; PaddingRight = right; PaddingBottom = bottom; }
		public void SetMinimumHeight(int minHeight) => MinimumHeight = minHeight;
		public void SetMinimumWidth(int minWidth) => MinimumWidth = minWidth;
		public virtual void SetBackgroundColor(Android.Graphics.Color color) => Background = new ColorDrawable(color);
		public virtual void SetBackgroundResource(int resid) => Background = Resources.GetDrawable(resid);
		public void SetBackgroundDrawable(Drawable background) => Background = background;
		/// <summary>
		/// Invalidate, RequestLayout and ForceLayout do nothing here, where Android schedules a
		/// redraw or a layout pass. So OnDraw and OnLayout run only when called directly.
		/// </summary>
		public virtual void Invalidate() { }
		public virtual void RequestLayout() { }
		public virtual void ForceLayout() { }
		/// <summary>
		/// Returns true without moving focus, unlike Android, which returns false for a view that
		/// cannot take focus.
		/// </summary>
		public bool RequestFocus() => true;
		/// <summary>No view holds the focus on the host (there is no keyboard).</summary>
		public View FindFocus() => null;
		public void ClearFocus() { }
		public void BringToFront() { }
		public void Measure(int widthMeasureSpec, int heightMeasureSpec) => OnMeasure(widthMeasureSpec, heightMeasureSpec);
		/// <summary>
		/// Takes the spec sizes whatever their mode, unlike Android's default, which uses the
		/// suggested minimum size for an unspecified spec.
		/// </summary>
		protected virtual void OnMeasure(int widthMeasureSpec, int heightMeasureSpec) => SetMeasuredDimension(MeasureSpec.GetSize(widthMeasureSpec), MeasureSpec.GetSize(heightMeasureSpec));
		protected void SetMeasuredDimension(int measuredWidth, int measuredHeight) { MeasuredWidth = measuredWidth; MeasuredHeight = measuredHeight; }

		public void Layout(int l, int t, int r, int b)
		{
			bool changed = l != Left || t != Top || r != Right || b != Bottom;
			int oldW = Width, oldH = Height;
			Left = l; Top = t; Right = r; Bottom = b;
			if (changed)
				OnSizeChanged(Width, Height, oldW, oldH);
			OnLayout(changed, l, t, r, b);
		}

		protected virtual void OnLayout(bool changed, int left, int top, int right, int bottom) { }
		protected virtual void OnSizeChanged(int w, int h, int oldw, int oldh) { }
		protected virtual void OnDraw(Android.Graphics.Canvas canvas) { }
		/// <summary>
		/// Only OnDraw runs here, while Android also draws the background and, for a group, the
		/// children.
		/// </summary>
		public virtual void Draw(Android.Graphics.Canvas canvas) => OnDraw(canvas);
		public virtual bool OnTouchEvent(MotionEvent e) => false;
		protected virtual void OnAttachedToWindow() { }
		protected virtual void OnDetachedFromWindow() { }
		protected virtual void OnFinishInflate() { }
		internal void FinishInflate() => OnFinishInflate();

		public event EventHandler Click;
		public event EventHandler<LongClickEventArgs> LongClick;
		public event EventHandler<TouchEventArgs> Touch;
		public event EventHandler<KeyEventArgs> KeyPress;
		public event EventHandler<FocusChangeEventArgs> FocusChange;

		public void SetOnClickListener(IOnClickListener l) { clickListener = l; Clickable = true; }
		public void SetOnLongClickListener(IOnLongClickListener l) => longClickListener = l;
		public void SetOnTouchListener(IOnTouchListener l) => touchListener = l;
		public void SetOnKeyListener(IOnKeyListener l) => keyListener = l;
		public bool HasOnClickListeners => clickListener != null || Click != null;

		/// <summary>What a tap does: the click listener and Click handlers.</summary>
		public virtual bool PerformClick()
		{
			var handled = clickListener != null || Click != null;
			clickListener?.OnClick(this);
			Click?.Invoke(this, EventArgs.Empty);
			return handled;
		}

		public bool CallOnClick() => PerformClick();

		public virtual bool PerformLongClick()
		{
			var e = new LongClickEventArgs(true);
			LongClick?.Invoke(this, e);
			return (longClickListener?.OnLongClick(this) ?? false) || (LongClick != null && e.Handled);
		}

		public View FindViewById(int id) => FindById(id);
		public T FindViewById<T>(int id) where T : View => (T)FindById(id);
		public View FindViewWithTag(Java.Lang.Object tag) => Descendants().FirstOrDefault(v => Equals(v.Tag, tag));
		internal virtual View FindById(int id) => Id == id ? this : null;
		/// <summary>This view and all views below it, in order.</summary>
		public virtual IEnumerable<View> Descendants() { yield return this; }

		public bool Post(Action action) { UiLoop.Post(action, 0, this, action); return true; }
		public bool Post(Java.Lang.IRunnable action) { UiLoop.Post(action.Run, 0, this, action); return true; }
		public bool PostDelayed(Action action, long delayMillis) { UiLoop.Post(action, delayMillis, this, action); return true; }
		public bool PostDelayed(Java.Lang.IRunnable action, long delayMillis) { UiLoop.Post(action.Run, delayMillis, this, action); return true; }
		public bool RemoveCallbacks(Java.Lang.IRunnable action) { UiLoop.Remove(action); return true; }
		public bool RemoveCallbacks(Action action) { UiLoop.Remove(action); return true; }

		/// <summary>
		/// Makes a new animator on each call, unlike Android, which keeps one per view, so an end
		/// action set on one animator is not seen by another.
		/// </summary>
		public ViewPropertyAnimator Animate() => new ViewPropertyAnimator(this);
		/// <summary>Runs the animation now (its listener hears start, then end after its duration).</summary>
		public void StartAnimation(Android.Views.Animations.Animation animation) => animation.Run();

		public partial interface IOnClickListener { void OnClick(View v); }
		public partial interface IOnLongClickListener { bool OnLongClick(View v); }
		public partial interface IOnTouchListener { bool OnTouch(View v, MotionEvent e); }
		public partial interface IOnKeyListener { bool OnKey(View v, [Android.Runtime.GeneratedEnum] Keycode keyCode, KeyEvent e); }

		public partial class LongClickEventArgs : EventArgs
		{
			public LongClickEventArgs(bool handled) { Handled = handled; }
			public bool Handled { get; set; }
		}

		public partial class TouchEventArgs : EventArgs
		{
			public TouchEventArgs(bool handled, MotionEvent e) { Handled = handled; Event = e; }
			public bool Handled { get; set; }
			public MotionEvent Event { get; }
		}

		public partial class KeyEventArgs : EventArgs
		{
			public KeyEventArgs(bool handled, Keycode keyCode, KeyEvent e) { Handled = handled; KeyCode = keyCode; Event = e; }
			public bool Handled { get; set; }
			public Keycode KeyCode { get; }
			public KeyEvent Event { get; }
		}

		public partial class FocusChangeEventArgs : EventArgs
		{
			public FocusChangeEventArgs(bool hasFocus) { HasFocus = hasFocus; }
			public bool HasFocus { get; }
		}

		public static class MeasureSpec
		{
			public static int MakeMeasureSpec(int size, MeasureSpecMode mode) => (size & 0x3fffffff) | (int)mode;
			public static int GetSize(int measureSpec) => measureSpec & 0x3fffffff;
			public static MeasureSpecMode GetMode(int measureSpec) => (MeasureSpecMode)(measureSpec & unchecked((int)0xc0000000));
		}
	}

	public enum MeasureSpecMode { Unspecified = 0, Exactly = 1073741824, AtMost = -2147483648 }

	/// <summary>Animations end at once: the view takes the end values.</summary>
	public partial class ViewPropertyAnimator : Java.Lang.Object
	{
		readonly View view;
		Action endAction;

		/// <summary>
		/// The end action is posted to the UI loop when the animator is made, so it runs on that
		/// later turn whether or not Start is called.
		/// </summary>
		internal ViewPropertyAnimator(View view) { this.view = view; UiLoop.Post(() => endAction?.Invoke()); }

		public ViewPropertyAnimator Alpha(float value) { view.Alpha = value; return this; }
		public ViewPropertyAnimator TranslationX(float value) { view.TranslationX = value; return this; }
		public ViewPropertyAnimator TranslationY(float value) { view.TranslationY = value; return this; }
		public ViewPropertyAnimator TranslationYBy(float value) { view.TranslationY += value; return this; }
		public ViewPropertyAnimator ScaleX(float value) { view.ScaleX = value; return this; }
		public ViewPropertyAnimator ScaleY(float value) { view.ScaleY = value; return this; }
		public ViewPropertyAnimator Rotation(float value) { view.Rotation = value; return this; }
		public ViewPropertyAnimator X(float value) { view.SetX(value); return this; }
		public ViewPropertyAnimator Y(float value) { view.SetY(value); return this; }
		/// <summary>
		/// The duration and start delay are ignored, unlike Android, which animates over the
		/// duration after the delay.
		/// </summary>
		public ViewPropertyAnimator SetDuration(long duration) => this;
		public ViewPropertyAnimator SetStartDelay(long delay) => this;
		public ViewPropertyAnimator WithEndAction(Java.Lang.IRunnable runnable) { endAction = runnable.Run; return this; }
		public ViewPropertyAnimator WithEndAction(Action action) { endAction = action; return this; }
		public void Start() { }
		public void Cancel() => endAction = null;
	}

	public abstract partial class ViewGroup
	{
		readonly List<View> children = new List<View>();
		/// <summary>Set on an activity's content frame: the views below it are on screen.</summary>
		internal object Window;

		public int ChildCount => children.Count;
		public View GetChildAt(int index) => index >= 0 && index < children.Count ? children[index] : null;
		public int IndexOfChild(View child) => children.IndexOf(child);

		public virtual void AddView(View child) => AddView(child, -1);
		/// <summary>
		/// A child with no layout params is added without any, unlike Android, which gives it the
		/// group's default params.
		/// </summary>
		public virtual void AddView(View child, int index) => AddView(child, index, child.LayoutParameters);
		public virtual void AddView(View child, LayoutParams @params) => AddView(child, -1, @params);
		public virtual void AddView(View child, int width, int height) => AddView(child, -1, new LayoutParams(width, height));

		public virtual void AddView(View child, int index, LayoutParams @params)
		{
			if (child.parent != null)
				throw new Java.Lang.RuntimeException("The specified child already has a parent. You must call removeView() on the child's parent first.");
			child.parent = this;
			if (@params != null)
				child.LayoutParameters = @params;
			// An index past the end appends here, while Android throws IndexOutOfBoundsException.
			children.Insert(index < 0 || index > children.Count ? children.Count : index, child);
		}

		public virtual void RemoveView(View view)
		{
			if (children.Remove(view))
				view.parent = null;
		}

		public virtual void RemoveViewAt(int index) => RemoveView(children[index]);

		public virtual void RemoveAllViews()
		{
			foreach (var c in children)
				c.parent = null;
			children.Clear();
		}

		internal override View FindById(int id) => Id == id ? this : Children.Select(c => c.FindById(id)).FirstOrDefault(v => v != null);

		/// <summary>The children in order, including rows that adapter views build.</summary>
		public virtual IEnumerable<View> Children => children;

		public override IEnumerable<View> Descendants() => new[] { (View)this }.Concat(Children.SelectMany(c => c.Descendants()));

		public partial class LayoutParams
		{
			public const int MatchParent = -1;
			public const int FillParent = -1;
			public const int WrapContent = -2;

			public LayoutParams(int width, int height) { Width = width; Height = height; }
			public LayoutParams(LayoutParams source) : this(source.Width, source.Height) { }
			public int Width { get; set; }
			public int Height { get; set; }
			public Android.Views.Animations.LayoutAnimationController.AnimationParameters LayoutAnimationParameters { get; set; }
		}

		public partial class MarginLayoutParams
		{
			public MarginLayoutParams(int width, int height) : base(width, height) { }
			public MarginLayoutParams(LayoutParams source) : base(source) { }
			public int LeftMargin { get; set; }
			public int TopMargin { get; set; }
			public int RightMargin { get; set; }
			public int BottomMargin { get; set; }
			public int MarginStart { get; set; }
			public int LayoutDirection { get; set; }
			public int MarginEnd { get; set; }
			public void SetMargins(int left, int top, int right, int bottom) { LeftMargin = left; TopMargin = top; RightMargin = right; BottomMargin = bottom; }
		}
	}

	/// <summary>A placeholder that puts its layout in its own place when inflated.</summary>
	public sealed partial class ViewStub : View
	{
		public ViewStub(Context context) : base(context) { Visibility = ViewStates.Gone; }
		public ViewStub(Context context, Android.Util.IAttributeSet attrs) : base(context, attrs) { Visibility = ViewStates.Gone; }

		public int LayoutResource { get; set; }
		public int InflatedId { get; set; } = NoId;

		public View Inflate()
		{
			var container = parent ?? throw new Java.Lang.RuntimeException("ViewStub must have a non-null ViewGroup viewParent");
			var view = LayoutInflater.From(Context).Inflate(LayoutResource, container, false);
			if (InflatedId != NoId)
				view.Id = InflatedId;
			int index = container.IndexOfChild(this);
			container.RemoveView(this);
			container.AddView(view, index, LayoutParameters ?? view.LayoutParameters);
			return view;
		}
	}

	public abstract partial class LayoutInflater
	{
		public static LayoutInflater From(Context context) => new XmlLayoutInflater(context);

		public abstract Context Context { get; }

		public View Inflate(int resource, ViewGroup root) => Inflate(resource, root, root != null);

		/// <summary>Builds the view tree of Resources/layout/NAME.xml; with attachToRoot it is added to root and root is returned.</summary>
		public View Inflate(int resource, ViewGroup root, bool attachToRoot)
		{
			var xml = XDocument.Load(ResourceTable.File("layout", resource)).Root;
			// With a null root the merge children are built unattached and null is returned.
			// Android throws InflateException for a merge without a root and attachToRoot.
			if (xml.Name.LocalName == "merge")
			{
				foreach (var e in xml.Elements())
					Build(e, root);
				return root;
			}
			var view = Build(xml, attachToRoot ? root : null);
			// The XML layout_width and layout_height are never read. A view inflated into a root
			// without attaching gets match-parent by wrap-content, where Android builds the params
			// from those attributes.
			if (root != null && !attachToRoot && view.LayoutParameters == null)
				view.LayoutParameters = new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent);
			return attachToRoot && root != null ? root : view;
		}

		static readonly XNamespace android = "http://schemas.android.com/apk/res/android";

		/// <summary>Makes the element's view, sets what the XML says, adds it to parent and builds its children.</summary>
		View Build(XElement e, ViewGroup parent)
		{
			string A(string name) => (string)e.Attribute(android + name);
			var name = e.Name.LocalName;
			if (name == "include")
			{
				var included = Inflate(ResourceTable.Resolve((string)e.Attribute("layout")), parent, false);
				if (A("id") != null)
					included.Id = ResourceTable.Resolve(A("id"));
				if (A("visibility") != null)
					included.Visibility = Enum.Parse<ViewStates>(A("visibility"), true);
				parent?.AddView(included);
				return included;
			}
			if (name == "requestFocus")
				return null;
			if (name == "fragment")
			{
				var frame = new Android.Widget.FrameLayout(Context) { Id = ResourceTable.Resolve(A("id")) };
				parent?.AddView(frame);
				Android.Support.V4.App.Fragment.Inflated(Context, frame, A("name") ?? (string)e.Attribute("class"), A("tag"));
				return frame;
			}
			var type = ViewType(name == "view" ? (string)e.Attribute("class") : name);
			var ctor = type.GetConstructor(new[] { typeof(Context), typeof(Android.Util.IAttributeSet) });
			// The attribute set passed is null, unlike Android, which passes the element's
			// attributes, so a constructor that reads them gets nothing.
			var view = (View)(ctor != null ? ctor.Invoke(new object[] { Context, null }) : Activator.CreateInstance(type, Context));
			if (A("id") != null)
				view.Id = ResourceTable.Resolve(A("id"));
			if (A("visibility") != null)
				view.Visibility = Enum.Parse<ViewStates>(A("visibility"), true);
			if (A("enabled") != null)
				view.Enabled = A("enabled") == "true";
			if (A("clickable") != null)
				view.Clickable = A("clickable") == "true";
			if (A("tag") != null)
				view.Tag = new Java.Lang.String(ResourceTable.Text(A("tag")));
			if (A("onClick") != null)
			{
				var method = A("onClick");
				view.Click += (s, ev) => CallOnClick(view, method);
			}
			if (view is Android.Widget.TextView text)
			{
				if (A("text") != null)
					text.Text = ResourceTable.Text(A("text"));
				if (A("hint") != null)
					text.Hint = ResourceTable.Text(A("hint"));
			}
			if (view is Android.Widget.CompoundButton check && A("checked") != null)
				check.Checked = A("checked") == "true";
			if (view is ViewStub stub && (string)e.Attribute(android + "layout") != null)
			{
				stub.LayoutResource = ResourceTable.Resolve(A("layout"));
				if (A("inflatedId") != null)
					stub.InflatedId = ResourceTable.Resolve(A("inflatedId"));
			}
			parent?.AddView(view);
			if (view is ViewGroup group)
				foreach (var child in e.Elements())
					Build(child, group);
			view.FinishInflate();
			return view;
		}

		/// <summary>android:onClick: the method of that name with a View argument on the activity (or a method [Export]ed under it).</summary>
		void CallOnClick(View view, string name)
		{
			var target = view.Context as Android.App.Activity ?? Context;
			var method = target.GetType().GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).FirstOrDefault(m =>
				m.GetParameters().Length == 1 && m.GetParameters()[0].ParameterType.IsAssignableFrom(typeof(View)) &&
				(m.Name == name || m.GetCustomAttributes().Any(a => a.GetType().Name == "ExportAttribute" && (a.GetType().GetProperty("Name")?.GetValue(a) as string) == name)));
			if (method == null)
				throw new Java.Lang.RuntimeException($"Could not find method {name}(View) in the activity class {target.GetType().FullName} for onClick handler on view class {view.GetType().FullName}");
			try { method.Invoke(target, new object[] { view }); }
			catch (TargetInvocationException ex) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(ex.InnerException).Throw(); }
		}

		/// <summary>
		/// A short name is an Android widget (Android.Widget, Android.Views, Android.Webkit); a full name is a C# class of
		/// the app or its stand-ins, a Java name in a [Register] attribute, or a Java package name spelt as C# namespaces.
		/// </summary>
		static Type ViewType(string name)
		{
			foreach (var candidate in name.Contains('.') ? new[] { name } : new[] { "Android.Widget." + name, "Android.Views." + name, "Android.Webkit." + name })
				if (DeviceTypes.Find(candidate) is Type type && typeof(View).IsAssignableFrom(type))
					return type;
			throw new InflateException($"Binary XML file: Error inflating class {name}");
		}
	}

	sealed class XmlLayoutInflater : LayoutInflater
	{
		readonly Context context;
		public XmlLayoutInflater(Context context) { this.context = context; }
		public override Context Context => context;
	}

	public partial class InflateException : Android.Util.AndroidRuntimeException
	{
		public InflateException(string message) : base(message) { }
	}
}

namespace Android.Views.Animations
{
	public partial class LayoutAnimationController : Java.Lang.Object
	{
		public partial class AnimationParameters : Java.Lang.Object { }
	}
}
