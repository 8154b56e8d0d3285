/*
 * Converts a DateTime to a count of 100-nanosecond ticks since the Unix epoch, so one second after
 * it gives 10,000,000.
 */
using System;

namespace RalroLix.Mobile.Foundation
{
    public static class PubnubUtilities
    {
        public static long GetPubNubTimeToken(DateTime dt)
        {
            var start = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

            return (dt - start).Ticks * 100L / 100L;
        }
    }
}
