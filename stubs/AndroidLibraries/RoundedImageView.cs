// Stand-in of the RoundedImageView binding's Picasso transformation builder (ImageViews.Rounded): it keeps the shape it was given.
using Android.Graphics;

namespace ImageViews.Rounded
{
	public partial class RoundedTransformationBuilder : Java.Lang.Object
	{
		/// <summary>
		/// The settings only form the built transformation's Key, so no bitmap is ever rounded
		/// here.
		/// </summary>
		Color borderColor;
		float borderWidthDp, cornerRadiusDp;
		bool oval;

		public RoundedTransformationBuilder BorderColor(Color color)
		{
			borderColor = color;
			return this;
		}

		public RoundedTransformationBuilder BorderWidthDp(float width)
		{
			borderWidthDp = width;
			return this;
		}

		public RoundedTransformationBuilder CornerRadiusDp(float radius)
		{
			cornerRadiusDp = radius;
			return this;
		}

		public RoundedTransformationBuilder Oval(bool oval)
		{
			this.oval = oval;
			return this;
		}

		public Square.Picasso.ITransformation Build() => new RoundedTransformation { Key = $"r:{cornerRadiusDp}b:{borderWidthDp}c:{borderColor}o:{oval}" };

		sealed class RoundedTransformation : Java.Lang.Object, Square.Picasso.ITransformation
		{
			public string Key { get; set; }
		}
	}
}
