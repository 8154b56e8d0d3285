// Stand-in of the constructors of android.view.View, ViewGroup (and its layout params) and android.widget.FrameLayout: a view keeps the Context it was made with.
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;

namespace Android.Views
{
	public partial class View
	{
		public View (Context context) { Context = context; }
		/// <summary>
		/// The attribute set and style arguments are ignored here, whereas Android applies the XML
		/// attributes and styles to the view.
		/// </summary>
		public View (Context context, IAttributeSet attrs) : this (context) { }
		public View (Context context, IAttributeSet attrs, int defStyleAttr) : this (context) { }
		public View (Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : this (context) { }
		protected View (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		/// <summary>Set by the constructor; a bound view made through JNI gets it from FinishCreateInstance.</summary>
		public Context Context { get; internal set; }
	}

	public abstract partial class ViewGroup
	{
		protected ViewGroup (Context context) : base (context) { }
		protected ViewGroup (Context context, IAttributeSet attrs) : base (context, attrs) { }
		protected ViewGroup (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { }
		protected ViewGroup (Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base (context, attrs, defStyleAttr, defStyleRes) { }
		protected ViewGroup (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public partial class LayoutParams
		{
			protected LayoutParams (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		}

		public partial class MarginLayoutParams
		{
			protected MarginLayoutParams (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		}
	}
}

namespace Android.Widget
{
	public partial class FrameLayout
	{
		public FrameLayout (Context context) : base (context) { }
		public FrameLayout (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public FrameLayout (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { }
		public FrameLayout (Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base (context, attrs, defStyleAttr, defStyleRes) { }
		protected FrameLayout (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
}
