/*
 * Converts dp values to pixels and reads a view's bottom stable inset through reflection. Dp uses
 * the shared static density, which starts at 1, while DpToPx reads the density of a given Context.
 * The static fields statusBarHeight and displaySize are shared state that other code assigns and
 * reads; ChatBaseActivity sets statusBarHeight in OnCreate.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.Media;
using Android.Net;
using Android.OS;
using Android.Provider;
using Android.Telephony;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Views.InputMethods;
using Android.Webkit;
using Android.Widget;
using Java.IO;
using Java.Lang;
using Java.Lang.Reflect;
using Java.Net;
namespace ZenvoRio
{
     public class AndroidUtilities
     {
        public static float density;
        public static int statusBarHeight;
        public static Point displaySize;
        static AndroidUtilities() {
            density = 1;
            statusBarHeight = 0;
            displaySize = new Point();
        }
        /// <summary>
        /// Rounds up, so a fractional result never becomes 0. For example, with density 2.5 a value
        /// of 0.3 gives ceil(0.75) = 1, and 50 gives 125.
        /// </summary>
        public static int Dp(float value)
        {
            return (int)System.Math.Ceiling(density * value);
        }
        /// <summary>
        /// Truncates instead of rounding up, so it can be one pixel below Dp. For example, 10 at
        /// density 2.75 gives 27 here but 28 from Dp.
        /// </summary>
        public static int DpToPx(float value, Context context)
        {
            return (int)(value * context.Resources.DisplayMetrics.Density);
        }

        public static void CheckDisplaySize()
        {
        }

        /// <summary>
        /// Reads View.mAttachInfo.mStableInsets.Bottom by reflection. It returns 0 for a null view,
        /// on API 21 exactly, when the view is not attached (mAttachInfo is null), or when any Java
        /// reflection call throws.
        /// </summary>
        public static int GetViewInset(View view)
        {
            if (view == null || Build.VERSION.SdkInt == BuildVersionCodes.Lollipop)
            {
                return 0;
            }
            try
            {
                Field mAttachInfoField = Java.Lang.Class.FromType(typeof(View)).GetDeclaredField("mAttachInfo");
                mAttachInfoField.Accessible = true;
                Java.Lang.Object mAttachInfo = mAttachInfoField.Get(view);
                if (mAttachInfo != null)
                {
                    Field mStableInsets = mAttachInfo.Class.GetDeclaredField("mStableInsets");
                    mStableInsets.Accessible = true;
                    return ((Rect) mStableInsets.Get(mAttachInfo)).Bottom;
                }
            }
            catch (Java.Lang.Exception e1)
            {
            }
            return 0;
        }

    }
}
