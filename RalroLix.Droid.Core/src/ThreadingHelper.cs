/*
 * Sets the calling thread's culture and UI culture to en-US, logging and swallowing any failure.
 */
using System;
using System.Globalization;
using System.Threading;

namespace RalroLix.Droid.Core {
    public static class ThreadingHelper {
        static CultureInfo enCulture;
        /// <summary>
        /// The en-US CultureInfo is created on the first call and reused afterwards.
        /// </summary>
        public static void ForceEnLocaleOnRunningThread() {
            try {
                if (enCulture == null) {
                    enCulture = new CultureInfo("en-US");
                }
                if (Thread.CurrentThread.CurrentCulture != enCulture || Thread.CurrentThread.CurrentUICulture != enCulture) {
                    Thread.CurrentThread.CurrentCulture = enCulture;
                    Thread.CurrentThread.CurrentUICulture = enCulture;
                }
            } catch (Exception e) {
                Logger.LogException(e);
            }
        }
    }
}
