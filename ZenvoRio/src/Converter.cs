/*
 * Converts pixel values to dp, rounded to the nearest whole.
 */
using Android.Content;

namespace ZenvoRio
{
    public static class Converter
    {
        public static int px2dp(Context context, float pxValue)
        {
            var scale = context.Resources.DisplayMetrics.Density;
            // For example, 25px at density 2 gives 12.5, plus 0.5 truncates to 13.
            return (int)(pxValue / scale + 0.5f);
        }
    }
}
