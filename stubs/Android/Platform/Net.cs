// Stand-in of android.net.Uri: parses and keeps a URI string (file:, content:, http: ...).
namespace Android.Net
{
	public partial class Uri : Java.Lang.Object
	{
		readonly string text;
		readonly System.Uri parsed;

		Uri(string text)
		{
			this.text = text ?? "";
			System.Uri.TryCreate(this.text, System.UriKind.Absolute, out parsed);
		}

		public static Uri Parse(string uriString) => new Uri(uriString);

		public static Uri FromFile(Java.IO.File file) => new Uri(new System.Uri(file.AbsolutePath).AbsoluteUri);

		public string Scheme => parsed?.Scheme;
		public string Authority => parsed?.Authority;
		/// <summary>The decoded path; the whole text when it is not an absolute URI.</summary>
		public string Path => parsed == null ? text : System.Uri.UnescapeDataString(parsed.AbsolutePath);
		public string LastPathSegment => System.IO.Path.GetFileName(Path.TrimEnd('/'));

		public override string ToString() => text;

		public override bool Equals(object obj) => obj is Uri other && other.text == text;

		public override int GetHashCode() => text.GetHashCode();
	}
}
