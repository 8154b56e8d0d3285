// Stand-in of android.text: spannable strings that keep their spans, text paints, and the span base class for typefaces.
using System.Collections.Generic;

namespace Android.Text
{
	public enum SpanTypes { InclusiveExclusive = 17, InclusiveInclusive = 18, ExclusiveExclusive = 33, ExclusiveInclusive = 34 }

	public partial class SpannableString : Java.Lang.Object, Java.Lang.ICharSequence
	{
		readonly string text;
		readonly List<(Java.Lang.Object What, int Start, int End, SpanTypes Flags)> spans = new List<(Java.Lang.Object, int, int, SpanTypes)>();

		public SpannableString(string source)
		{
			text = source ?? "";
		}

		public SpannableString(Java.Lang.ICharSequence source) : this(source?.ToString())
		{
		}

		public int Length() => text.Length;

		/// <summary>
		/// Any range is stored, but Android throws IndexOutOfBoundsException for a span outside the
		/// text.
		/// </summary>
		public void SetSpan(Java.Lang.Object what, int start, int end, SpanTypes flags) => spans.Add((what, start, end, flags));

		public override string ToString() => text;
	}

	public partial class TextPaint : Android.Graphics.Paint
	{
	}

	public static partial class TextUtils
	{
		public enum TruncateAt { Start = 0, Middle = 1, End = 2, Marquee = 3 }
	}
}

namespace Android.Text.Style
{
	public abstract partial class MetricAffectingSpan : Java.Lang.Object
	{
		public abstract void UpdateMeasureState(Android.Text.TextPaint p);

		public abstract void UpdateDrawState(Android.Text.TextPaint tp);
	}
}
