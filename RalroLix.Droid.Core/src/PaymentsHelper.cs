/*
 * Opens the in-app web view on the credit-card registration page, with a localized title and the
 * stored user id passed as a header string.
 */
using Android.Content;
using Java.Lang;

namespace RalroLix.Droid.Core
{
    /// <summary>
    /// Payments helper.
    /// </summary>
    public static class PaymentsHelper
    {
        /// <summary>
        /// Add Credit Card by Triggering PayByCC view controller
        /// </summary>
        public static void ShowAddCreditCardModal(Context context)
        {
            if(context != null)
            {
                Intent intent = new Intent(context, typeof(WebViewActivity));
                intent.PutExtra("Url", PaymentBLL.RegisterCreditCardUrl);
                intent.PutExtra("Title", Globalization.LocalizedString("AddCreditCardModalNavTitle"));

                // GetInt returns 0 when no UserId is stored, so the header becomes "userId=0".
                var userId = AppPreferencesHelper.GetInt("UserId");
                var headers = string.Format("{0}={1}", "userId",userId); 

                intent.PutExtra("PostHeaders", headers);
                context.StartActivity(intent);
                Analytics.Track("Viewed Add Credit Card");
            }
        }
    }
}
