// Stand-in of android.text's clickable spans and link movement: a span keeps what it does when clicked; the device draws no text, so drawing states only set the paint.
using Android.Views;
using Android.Widget;

namespace Android.Text
{
	public partial interface ISpannable : Java.Lang.ICharSequence { }

	public partial class SpannableString : ISpannable { }
}

namespace Android.Text.Style
{
	public abstract partial class CharacterStyle : Java.Lang.Object { }

	public abstract partial class ClickableSpan : CharacterStyle
	{
		public abstract void OnClick(View widget);

		/// <summary>Links are drawn underlined.</summary>
		public virtual void UpdateDrawState(TextPaint ds) => ds.UnderlineText = true;
	}
}

namespace Android.Text.Method
{
	public partial interface IMovementMethod : Android.Runtime.IJavaObject { }

	public partial class LinkMovementMethod : Java.Lang.Object, IMovementMethod
	{
		/// <summary>Touches go to the text view's scrolling (none on the device): not handled.</summary>
		public virtual bool OnTouchEvent(TextView widget, ISpannable buffer, MotionEvent e) => false;
	}
}

namespace Android.Graphics
{
	public partial class Paint
	{
		public bool UnderlineText { get; set; }
	}
}

namespace Android.Widget
{
	public partial class TextView
	{
		public Android.Text.Method.IMovementMethod MovementMethod { get; set; }
	}
}
