// Stand-in of android.graphics: colours, typefaces (named placeholders, no font files are read), shapes, paints, bitmaps and a canvas that keeps no pixels.
using System;
using System.Globalization;
using System.IO;

namespace Android.Graphics
{
	public partial struct Color
	{
		readonly int argb;

		public Color(int argb)
		{
			this.argb = argb;
		}

		public Color(int r, int g, int b) : this(r, g, b, 255)
		{
		}

		public Color(int r, int g, int b, int a)
		{
			argb = (a & 255) << 24 | (r & 255) << 16 | (g & 255) << 8 | (b & 255);
		}

		public byte A => (byte)(argb >> 24);
		public byte R => (byte)(argb >> 16);
		public byte G => (byte)(argb >> 8);
		public byte B => (byte)argb;

		public int ToArgb() => argb;

		public static implicit operator int(Color color) => color.argb;

		public static Color Black => new Color(unchecked((int)0xFF000000));
		public static Color DimGray => new Color(unchecked((int)0xFF696969));
		public static Color LightBlue => new Color(unchecked((int)0xFFADD8E6));
		public static Color LightGray => new Color(unchecked((int)0xFFD3D3D3));
		public static Color LimeGreen => new Color(unchecked((int)0xFF32CD32));
		public static Color Red => new Color(unchecked((int)0xFFFF0000));
		public static Color Transparent => new Color(0x00FFFFFF);
		public static Color White => new Color(unchecked((int)0xFFFFFFFF));

		/// <summary>"#RRGGBB" or "#AARRGGBB"; anything else throws IllegalArgumentException.</summary>
		public static Color ParseColor(string colorString)
		{
			// Colour names such as "red", which Android also accepts, throw here.
			var hex = colorString != null && colorString.StartsWith("#") ? colorString.Substring(1) : null;
			if (hex == null || (hex.Length != 6 && hex.Length != 8) || !uint.TryParse(hex, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out var value))
				throw new Java.Lang.IllegalArgumentException("Unknown color");
			return new Color(unchecked((int)(hex.Length == 6 ? value | 0xFF000000 : value)));
		}

		public override string ToString() => "#" + argb.ToString("X8");
	}

	[Flags]
	public enum PaintFlags { AntiAlias = 1, FilterBitmap = 2, Dither = 4, UnderlineText = 8, StrikeThruText = 16, FakeBoldText = 32, LinearText = 64, SubpixelText = 128 }

	public enum TypefaceStyle { Normal = 0, Bold = 1, Italic = 2, BoldItalic = 3 }

	public partial class Typeface
	{
		Typeface(string familyName, TypefaceStyle style)
		{
			FamilyName = familyName;
			Style = style;
		}

		public string FamilyName { get; }
		public TypefaceStyle Style { get; }

		/// <summary>
		/// No asset is opened, so a missing font file never fails here as it does on Android; the
		/// family is the file name without its extension.
		/// </summary>
		public static Typeface CreateFromAsset(Android.Content.Res.AssetManager mgr, string path) => new Typeface(Path.GetFileNameWithoutExtension(path), TypefaceStyle.Normal);
	}

	public partial class Point
	{
		public Point()
		{
		}

		public Point(int x, int y)
		{
			X = x;
			Y = y;
		}

		public int X { get; set; }
		public int Y { get; set; }

		public void Set(int x, int y)
		{
			X = x;
			Y = y;
		}
	}

	public partial class PointF : Java.Lang.Object
	{
		public PointF(float x, float y)
		{
			X = x;
			Y = y;
		}

		public float X { get; set; }
		public float Y { get; set; }
	}

	public sealed partial class Rect
	{
		public Rect()
		{
		}

		public Rect(int left, int top, int right, int bottom)
		{
			Left = left;
			Top = top;
			Right = right;
			Bottom = bottom;
		}

		public int Left { get; set; }
		public int Top { get; set; }
		public int Right { get; set; }
		public int Bottom { get; set; }

		public int Width() => Right - Left;
		public int Height() => Bottom - Top;
	}

	public partial class RectF : Java.Lang.Object
	{
		public RectF(float left, float top, float right, float bottom)
		{
			Left = left;
			Top = top;
			Right = right;
			Bottom = bottom;
		}

		public float Left { get; set; }
		public float Top { get; set; }
		public float Right { get; set; }
		public float Bottom { get; set; }

		public float Width() => Right - Left;
		public float CenterX() => (Left + Right) / 2;
		public float CenterY() => (Top + Bottom) / 2;
	}

	public partial class Paint
	{
		public partial class Style
		{
			public static readonly Style Fill = new Style(), Stroke = new Style(), FillAndStroke = new Style();
		}

		public partial class Join
		{
			public static readonly Join Miter = new Join(), Round = new Join(), Bevel = new Join();
		}

		Style style = Style.Fill;

		/// <summary>
		/// AntiAlias and Dither are kept apart from Flags here, whereas in Android they are bits of
		/// the paint's flags, so setting one changes the other.
		/// </summary>
		public bool AntiAlias { get; set; }
		public bool Dither { get; set; }
		public PaintFlags Flags { get; set; }
		public Color Color { get; set; }
		public float StrokeWidth { get; set; }
		public Join StrokeJoin { get; set; } = Join.Miter;
		public Typeface Typeface { get; private set; }

		public void SetStyle(Style style) => this.style = style;

		public Typeface SetTypeface(Typeface typeface) => Typeface = typeface;
	}

	/// <summary>Drawing surface with no pixels: drawing calls are accepted and leave nothing behind.</summary>
	public partial class Canvas
	{
		public void DrawArc(RectF oval, float startAngle, float sweepAngle, bool useCenter, Paint paint)
		{
		}

		/// <summary>
		/// Keeps no transform here, unlike Android, where later drawing is shifted by dx and dy.
		/// </summary>
		public void Translate(float dx, float dy)
		{
		}
	}

	public sealed partial class Bitmap
	{
		public enum CompressFormat { Jpeg = 0, Png = 1, Webp = 2 }

		internal Bitmap(int width, int height)
		{
			Width = width;
			Height = height;
		}

		public int Width { get; }
		public int Height { get; }

		/// <summary>Writes a small placeholder file of the format (no pixels are kept).</summary>
		public bool Compress(CompressFormat format, int quality, Stream stream)
		{
			var bytes = System.Text.Encoding.ASCII.GetBytes($"{format} {Width}x{Height}");
			stream.Write(bytes, 0, bytes.Length);
			return true;
		}
	}
}

namespace Android.Graphics.Drawables
{
	public partial class ColorDrawable : Drawable
	{
		public ColorDrawable(Android.Graphics.Color color)
		{
			Color = color;
		}

		public Android.Graphics.Color Color { get; set; }
	}
}

namespace Android.Content.Res
{
	public sealed partial class AssetManager : Java.Lang.Object
	{
	}
}
