using System;
using Android.OS;
using Java.Lang;
using System.Threading;

namespace RalroLix.Droid.Core
{
    /// <summary>
    /// Background work helpers.
    /// </summary>
    public static class BackgroundWorker
    {
        /// <summary>
        /// Invokes the action in a background thread.
        /// </summary>
        /// <param name="action">Action.</param>
        /// <param name="delay">Delay.</param>
        public static void InvokeInBackground(Action action, int delay = 0)
        {
            // The delay argument is ignored; the action runs as soon as a pool thread is free.
            System.Threading.ThreadPool.QueueUserWorkItem(a =>
            {
                action();
            });
        }

        /// <summary>
        /// Despite the name, this runs on the UI thread after delay milliseconds, not in the
        /// background.
        /// </summary>
        public static void InvokeInBackgroundRunnable(Action action, int delay = 0)
        {
            new Handler(Looper.MainLooper).PostDelayed(action, delay);
        }
    }
}
