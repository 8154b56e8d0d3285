/*
 * Applies the app's language-dependent fonts to Android text: action bar and toolbar titles,
 * progress and alert dialogs, menu items and single TextViews. Fonts are loaded from assets and
 * cached, in a plain dictionary for SetCustomFont and in a 12-entry LRU cache for TypefaceSpan.
 * Spannable titles get a TypefaceSpan over their whole text, while views get SetTypeface directly.
 * The file also holds a listener that forwards PIN-entry completion to a
 * ForgotPasswordBaseActivity.
 */
using System;
using System.Collections.Generic;
using Android.Graphics;
using Android.Util;
using Android.Views;
using Android.Widget;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Text;
using Android.Preferences;

using Android.Support.V7.App;
using Android.Support.V7.Widget;
using Java.Lang;
using Amazon.Runtime.Internal.Util;
using Java.Util;

namespace RalroLix.Droid.Core
{
    public static class TypeFaceCacheHelper {
        /// <summary>
        /// Keyed by asset path. A failed load is not stored, so a later call tries that asset
        /// again.
        /// </summary>
        static Dictionary<string,Typeface> cache = new Dictionary<string,Typeface>();
        public static Typeface GetTypeFace(Context c,string assetName) {
            if (!cache.ContainsKey(assetName)) {
                try {
                    var typeFace = Typeface.CreateFromAsset(c.Assets, assetName);
                    cache.Add(assetName, typeFace);
                } catch (System.Exception e) {
                    Logger.LogException(e);
                    // A null result tells SetCustomFont to leave the view's font unchanged.
                    return null;
                }
            }
            return cache.GetValueOrDefault(assetName);
        }
    }
    public class TypefaceSpan : Android.Text.Style.MetricAffectingSpan
    {
  
    
        private static LruCache<string, Typeface> sTypefaceCache =
                new LruCache<string, Typeface>(12);

        private Typeface mTypeface;

        public TypefaceSpan(Android.Content.Context context, string typefaceName)
        {
            // Looks up by typefaceName, but on a miss it loads the current MainFontName asset and
            // caches it under typefaceName. Later hits return that cached font.
            sTypefaceCache.TryGetValue(typefaceName, out mTypeface);

            if (mTypeface == null)
            {
                mTypeface = Typeface.CreateFromAsset(context.ApplicationContext.Assets, FontHelper.MainFontName);

                sTypefaceCache.AddOrUpdate(typefaceName, mTypeface);
            }
        }

        /// <summary>
        /// The typeface is applied in both measure and draw, so text width is computed with the
        /// same font that is drawn.
        /// </summary>
        public override void UpdateMeasureState(TextPaint p)
        {
            p.SetTypeface(mTypeface);

            // Note: This flag is required for proper typeface rendering
            p.Flags |= PaintFlags.SubpixelText;
        }

        public override void UpdateDrawState(TextPaint tp)
        {
            tp.SetTypeface(mTypeface);

            // Note: This flag is required for proper typeface rendering
            tp.Flags |= PaintFlags.SubpixelText;
        }

    }
    public static class FontHelper {
        /// <summary>
        /// Any default-locale language other than "en" gets the second asset. The locale is checked
        /// on every access.
        /// </summary>
        public static string MainFontName {
            get {
                if (Locale.Default.Language == "en")
                    return "EkMuktaLight.ttf";
                else
                    return "DINNextLTW23Light.ttf";
            }
        }

        public static string MainBoldFontName {
            get {
                if (Locale.Default.Language == "en")
                    return "EkMuktaBold.ttf";
                else
                    return "DINNextLTW23Bold.ttf";
            }
        }

        public static SpannableString GetFormattedTitleForAppCompatActivity(string tabText,AppCompatActivity context) {
            SpannableString title = new SpannableString(tabText);
            // ExclusiveExclusive over 0..Length styles exactly the current text. Characters later
            // inserted at either end would not get the span.
            title.SetSpan(new TypefaceSpan(context,MainFontName), 0, title.Length(), SpanTypes.ExclusiveExclusive);
            return title;
        }

        public static void ApplyFontForActionBarTitle(string tabText, AppCompatActivity context) {
            SpannableString title = new SpannableString(tabText);
            title.SetSpan(new TypefaceSpan(context, MainFontName), 0, title.Length(), SpanTypes.ExclusiveExclusive);
            context.SupportActionBar.TitleFormatted = title;
        }

        public static void ApplyFontForProgressDialogMessage(string message, ProgressDialog dialog) {
            SpannableString title = new SpannableString(message);
            title.SetSpan(new TypefaceSpan(dialog.Context, MainFontName), 0, title.Length(), SpanTypes.ExclusiveExclusive);
            dialog.SetMessage(title);
        }

        public static void ApplyFontForProgressDialogTitle(string title, ProgressDialog dialog) {
            SpannableString spanned  = new SpannableString(title);
            spanned.SetSpan(new TypefaceSpan(dialog.Context, MainFontName), 0, spanned.Length(), SpanTypes.ExclusiveExclusive);
            dialog.SetTitle(spanned);
        }

        public static void ApplyFontForMenuItemTitle(Context context,IMenuItem item) {
            SpannableString title = new SpannableString(item.TitleFormatted);
            title.SetSpan(new TypefaceSpan(context, MainFontName), 0, title.Length(), SpanTypes.ExclusiveExclusive);
            item.SetTitle(title);
        }

        /// <summary>
        /// Button1 and Button2 are the framework ids for the positive and negative buttons. Views
        /// that are not found are skipped.
        /// </summary>
        public static void ApplyFontForAlertDialog(Context context,Android.Support.V7.App.AlertDialog dialog) {
            TextView messageView = dialog.FindViewById<TextView>(global::Android.Resource.Id.Message);
            if (messageView != null) {
                SetCustomFont(messageView, "TextView");
            }
           
            var positiveButton = dialog.FindViewById<Button>(global::Android.Resource.Id.Button1);
            if (positiveButton != null) {
                SetCustomFont(positiveButton, "Button");
            }

            var negativeButton = dialog.FindViewById<Button>(global::Android.Resource.Id.Button2);
            if (negativeButton != null) {
                SetCustomFont(negativeButton, "Button");
            }
        }

        /// <summary>
        /// An explicit asset wins. Otherwise the tag picks the regular font for EditText, TextView
        /// and RadioButton and the bold font for Button, and the tag also serves as the log tag.
        /// Any other tag leaves asset empty and passes it on as is.
        /// </summary>
        public static void SetCustomFont(TextView sender, string tag,string asset = "")
        {
            Typeface typeFace = null;
            if (string.IsNullOrEmpty(asset)) {
                if(tag == "EditText" || tag== "TextView" || tag=="RadioButton")
                    asset = MainFontName;
                
                else if (tag == "Button")
                    asset = MainBoldFontName;
            }

            try
            {
                typeFace = TypeFaceCacheHelper.GetTypeFace(sender.Context, asset);
            }
            catch (System.Exception e)
            {
                Log.Error(tag, string.Format("Could not get Typeface: {0} Error: {1}", asset, e.ToString()));
                return;
            }

            if (typeFace == null)
                return;

            // Passing the view's current style with the new typeface keeps it, so bold text stays
            // bold.
            TypefaceStyle typeStyle = TypefaceStyle.Normal;
            if (sender.Typeface != null)
                typeStyle = sender.Typeface.Style;
           
            sender.SetTypeface(typeFace, typeStyle);
        }

        /// <summary>
        /// Searches the action_bar toolbar's children for the TextView whose text equals the
        /// toolbar title. Only the first match gets the font.
        /// </summary>
        public static void ApplyFontForToolbarTitle(Activity context) {
            Android.Support.V7.Widget.Toolbar toolbar = context.FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.action_bar);
			
			if (toolbar != null) {
				for (int i = 0; i < toolbar.ChildCount; i++) {
                    View view = toolbar.GetChildAt(i);
					if (view is TextView) {
						TextView tv = (TextView) view;
                        if (tv.Text.Equals(toolbar.Title)) {
                            SetCustomFont(tv ,"TextView");
                            break;
                        }
                    }
                }
            }
        }

    }

    /// <summary>
    /// Forwards PIN completion from the PinEntryEditText to the activity. A null Delegate makes it
    /// do nothing.
    /// </summary>
    public class PinEnteredListener : Java.Lang.Object,Com.Alimuzaffar.Lib.Pin.PinEntryEditText.IOnPinEnteredListener
    {
        public ForgotPasswordBaseActivity Delegate { get; set; }
        public PinEnteredListener(ForgotPasswordBaseActivity Delegate)
        {
            this.Delegate = Delegate;
        }

        public void OnPinEntered(Java.Lang.ICharSequence p0)
        {
            Delegate?.OnPinEntered(p0);
        }
    }
}
