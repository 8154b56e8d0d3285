// The device's parts that the chat needs: touch events delivered to a view, results of a ResultReceiver, a RelativeLayout's children given its own layout params (as ViewGroup.addView does), decoding a picture file, the support library's NestedScrollView (a scrolling frame), and a spinner telling its selection.
using System.IO;
using Android.Views;

namespace Android.Views
{
	public partial class View
	{
		/// <summary>A touch on the view: its touch listener first, then the view's own handling.</summary>
		public virtual bool DispatchTouchEvent(MotionEvent e) => (touchListener?.OnTouch(this, e) ?? false) || OnTouchEvent(e);
	}
}

namespace Android.OS
{
	public partial class ResultReceiver
	{
		readonly Handler handler;

		public ResultReceiver(Handler handler) { this.handler = handler; }

		protected virtual void OnReceiveResult(int resultCode, Bundle resultData) { }

		/// <summary>The result arrives through the receiver's handler (or at once without one).</summary>
		public void Send(int resultCode, Bundle resultData)
		{
			if (handler != null)
				handler.Post(() => OnReceiveResult(resultCode, resultData));
			else
				OnReceiveResult(resultCode, resultData);
		}
	}
}

namespace Android.Widget
{
	public partial class RelativeLayout
	{
		public override void AddView(View child, int index, ViewGroup.LayoutParams @params) =>
			base.AddView(child, index, @params as LayoutParams ?? (@params != null ? new LayoutParams(@params) : new LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent)));
	}
}

namespace Android.Graphics
{
	public static partial class BitmapFactory
	{
		/// <summary>The picture in the file (the device keeps no pixels), or null when there is no such file.</summary>
		public static Bitmap DecodeFile(string pathName) => File.Exists(pathName) ? Bitmap.CreateBitmap(640, 480, Bitmap.Config.Argb8888) : null;
	}
}

namespace Android.Support.V4.Widget
{
	public partial class NestedScrollView : Android.Widget.FrameLayout
	{
		public NestedScrollView(Android.Content.Context context) : base(context) { }
		public NestedScrollView(Android.Content.Context context, Android.Util.IAttributeSet attrs) : base(context, attrs) { }
	}
}

namespace Android.Widget
{
	public abstract partial class AdapterView
	{
		public event System.EventHandler<ItemSelectedEventArgs> ItemSelected;

		protected void OnItemSelected(int position) => ItemSelected?.Invoke(this, new ItemSelectedEventArgs(this, null, position, position));

		public partial class ItemSelectedEventArgs : System.EventArgs
		{
			public ItemSelectedEventArgs(AdapterView parent, View view, int position, long id) { Parent = parent; View = view; Position = position; Id = id; }
			public AdapterView Parent { get; }
			public View View { get; }
			public int Position { get; }
			public long Id { get; }
		}
	}

	public partial class Spinner
	{
		/// <summary>A changed selection is reported to ItemSelected.</summary>
		public override void SetSelection(int position)
		{
			var changed = position != SelectedItemPosition;
			base.SetSelection(position);
			if (changed && position >= 0)
				OnItemSelected(position);
		}
	}
}
