// Stand-in of the Square.Picasso binding: a request shows its image in the target view (the address, file or resource; no pixels are fetched).
using Android.Content;
using Android.Widget;

namespace Square.Picasso
{
	public partial interface ITransformation
	{
	}

	public partial class Picasso : Java.Lang.Object
	{
		static Picasso instance;

		public static Picasso With(Context context) => instance ?? (instance = new Picasso());

		public RequestCreator Load(string path) => new RequestCreator { Uri = string.IsNullOrEmpty(path) ? null : Android.Net.Uri.Parse(path) };

		public RequestCreator Load(Java.IO.File file) => new RequestCreator { Uri = file == null ? null : Android.Net.Uri.FromFile(file) };

		public RequestCreator Load(int resourceId) => new RequestCreator { ResourceId = resourceId };
	}

	public partial class RequestCreator : Java.Lang.Object
	{
		internal Android.Net.Uri Uri;
		internal int ResourceId;
		int placeholder;

		public RequestCreator Placeholder(int placeholderResId)
		{
			placeholder = placeholderResId;
			return this;
		}

		public RequestCreator Fit() => this;

		public RequestCreator CenterInside() => this;

		public RequestCreator CenterCrop() => this;

		public RequestCreator Transform(ITransformation transformation) => this;

		/// <summary>Shows the placeholder while there is nothing to load, else the image.</summary>
		public void Into(ImageView target)
		{
			if (Uri != null)
				target.SetImageURI(Uri);
			else if (ResourceId != 0)
				target.SetImageResource(ResourceId);
			else if (placeholder != 0)
				target.SetImageResource(placeholder);
		}
	}
}
