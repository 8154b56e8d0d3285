// Stand-in of Android.Webkit.WebView's page loading: the view keeps the address it was asked to load (no page is fetched or drawn).
namespace Android.Webkit
{
	public partial class WebView
	{
		public string Url { get; private set; }

		public void LoadUrl(string url) => Url = url;

		public void PostUrl(string url, byte[] postData) => Url = url;
	}
}
