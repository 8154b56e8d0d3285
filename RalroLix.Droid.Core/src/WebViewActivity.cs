// A web page in the core's WebViewFragment: the "Url" extra, loaded with the "PostHeaders" pairs as a form post when given, under the "Title" extra.
using System.Text;
using Android.App;
using Android.OS;
using Android.Support.V7.App;
using Android.Views;

namespace RalroLix.Droid.Core
{
	[Activity(ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
	public class WebViewActivity : AppCompatActivity
	{
		/// <summary>
		/// Kept so that OnStart can reach the fragment created in OnCreate.
		/// </summary>
		WebViewFragment fragment;

		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
			SetContentView(Resource.Layout.activity_with_fragment_default);
			Title = Intent.GetStringExtra("Title");
			SupportActionBar?.SetDisplayHomeAsUpEnabled(true);

			fragment = new WebViewFragment();
			// Commit only queues the add. The fragment's view, and so its web view, exists once
			// the transaction has run.
			SupportFragmentManager.BeginTransaction().Add(Resource.Id.container, fragment).Commit();
		}

		protected override void OnStart()
		{
			base.OnStart();
			// Forces the add queued in OnCreate to run now, so the fragment has built its view
			// before WebView is read below.
			SupportFragmentManager.ExecutePendingTransactions();
			var webView = fragment.WebView;
			// OnStart runs each time the screen comes back into view. A set Url means a page is
			// already loaded, so it is not loaded again. With no web view, nothing is loaded.
			if (webView == null || webView.Url != null)
				return;
			var url = Intent.GetStringExtra("Url");
			var postHeaders = Intent.GetStringExtra("PostHeaders");
			// A missing or empty PostHeaders extra loads the address with a plain GET. Otherwise
			// its text is sent, encoded as UTF-8, as the body of a POST.
			if (string.IsNullOrEmpty(postHeaders))
				webView.LoadUrl(url);
			else
				webView.PostUrl(url, Encoding.UTF8.GetBytes(postHeaders));
		}

		public override bool OnOptionsItemSelected(IMenuItem item)
		{
			// Only the action bar's up arrow is handled here, and it closes the screen. Every
			// other item goes to the base handler.
			if (item.ItemId != Android.Resource.Id.Home)
				return base.OnOptionsItemSelected(item);
			Finish();
			return true;
		}
	}
}
