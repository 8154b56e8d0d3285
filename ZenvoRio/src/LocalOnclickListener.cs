using System;
using Android.Views;

namespace ZenvoRio
{
    /// <summary>
    /// A click listener that runs HandleOnClick.
    /// </summary>
    public class LocalOnclickListener : Java.Lang.Object, View.IOnClickListener
    {
        public Action HandleOnClick { get; set; }

        public void OnClick(View v)
        {
            HandleOnClick?.Invoke();
        }
    }
}
