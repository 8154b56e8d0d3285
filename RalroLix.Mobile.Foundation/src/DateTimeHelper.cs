/*
 * Extension method giving the whole-year age of a birth date, measured against today's local date
 * and returned as a string.
 */
using System;
using PubNubMessaging.Core;

namespace RalroLix.Mobile.Foundation
{
    public static class DateTimeHelper
    {
        public static string GetAge(this DateTime bday)
        {
            //https://stackoverflow.com/questions/7987977/whats-the-best-practice-when-calculating-age
            DateTime now = DateTime.Today;
            int age = now.Year - bday.Year;
            // Drops a year when this year's birthday is still ahead, e.g. born in December and
            // checked in June.
            if (bday > now.AddYears(-age))
                age--;

            return age.ToString();
        }
    }
}
