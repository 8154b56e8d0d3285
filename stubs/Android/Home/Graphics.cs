// Stands in for Android's drawable tinting (PorterDuff modes, Drawable.Mutate/SetColorFilter) and the theme's default button background.
namespace Android.Graphics
{
	public partial class PorterDuff : Java.Lang.Object
	{
		public enum Mode { SrcAtop, SrcIn, Multiply }
	}
}

namespace Android.Graphics.Drawables
{
	public abstract partial class Drawable
	{
		/// <summary>The tint last set; nothing is drawn.</summary>
		public Android.Graphics.Color? ColorFilter { get; private set; }

		public Drawable Mutate() => this;

		public void SetColorFilter(Android.Graphics.Color color, Android.Graphics.PorterDuff.Mode mode) => ColorFilter = color;
	}
}

namespace Android.Widget
{
	public partial class Button
	{
		Android.Graphics.Drawables.Drawable background;

		/// <summary>A button has the theme's background until one is set.</summary>
		public override Android.Graphics.Drawables.Drawable Background
		{
			get => background ??= new Android.Graphics.Drawables.ColorDrawable(Android.Graphics.Color.Transparent);
			set => background = value;
		}
	}
}
