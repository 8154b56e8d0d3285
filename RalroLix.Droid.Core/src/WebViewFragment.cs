/*
 * Fragment that hosts a WebView inside a pull-to-refresh frame. It forwards pause and resume to
 * the WebView. It exposes the WebView only while its view exists, and destroys it when the
 * fragment is destroyed.
 */
using Android.OS;
using Android.Views;
using Android.Webkit;
using Android.App;
using IN.Dormetra.Cube.Views.Ptr;

namespace RalroLix.Droid.Core
{
    public class WebViewFragment : RefreshableFragmentBase
    {
        private WebView mWebView;
        private bool mIsWebViewAvailable;

        public WebView WebView
        {
            get
            {
                // Returns null between OnDestroyView and the next OnCreateView, even though the
                // WebView object is kept until OnDestroy.
                if (!mIsWebViewAvailable) return null;

                return mWebView;
            }
        }

        public WebViewFragment()
        {

        }
        
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // When the view is recreated, the previous WebView is destroyed before a fresh one is
            // inflated.
            if (mWebView != null)
            {
                mWebView.Destroy();
            }
            rootView = inflater.Inflate(Resource.Layout.web_fragment_base, container, false);

            mWebView = rootView.FindViewById<WebView>(Resource.Id.webview);
            mIsWebViewAvailable = true;

            mPtrFrame = rootView.FindViewById<PtrClassicFrameLayout>(Resource.Id.header_web_view_frame);

            ConfigurePtrRefresh();

            return rootView;
        }

        public override void OnPause()
        {
            base.OnPause();
            // The WebView is paused after the base pause and resumed before the base resume.
            mWebView.OnPause();
        }

        public override void OnResume()
        {
            mWebView.OnResume();
            base.OnResume();
        }

        public override void OnDestroyView()
        {
            mIsWebViewAvailable = false;
            base.OnDestroyView();
        }

        public override void OnDestroy()
        {
            if (mWebView != null)
            {
                // Nulling the field after Destroy keeps OnCreateView from destroying the same
                // WebView a second time.
                mWebView.Destroy();
                mWebView = null;
            }
            base.OnDestroy();
        }
    }
}
