/*
 * Formats prices and percentages for display. Most methods return the float's default ToString and
 * ignore the locale argument. Only the Saudi riyal and percentage methods use Java locale data,
 * switching on Globalization.isArabic.
 */
using System;
using Java.Text;
using Java.Util;

namespace RalroLix.Droid.Core
{
    /// <summary>
    /// Formats a price in the work locale
    /// </summary>
    public static class PriceFormatter
    {

        static PriceFormatter()
        {
        }

        static void SetLocale(string localeID)
        {
        }

        /// <summary>
        /// Returns price.ToString() regardless of localeId.
        /// </summary>
        public static string GetPriceWithoutSymbolInLocale(string localeId, float price)
        {
            return price.ToString();
        }

        public static string GetPriceWithSymbolInLocale(string localeId, float price)
        {
            return price.ToString();
        }

        public static string GetPriceWithSymbolInCurrentAppLanguage(float price)
        {
            return price.ToString();
        }

        /// <summary>
        /// Arabic mode appends the riyal name written in Arabic. Otherwise the currency symbol for
        /// the ar-SA locale is appended after a space.
        /// </summary>
        public static string GetPriceInSARButRespectAppLanguage(float price)
        {
            if (Globalization.isArabic)
            {
                var format = NumberFormat.GetCurrencyInstance(new Locale("ar", "SA"));
                return price.ToString() + " ريال سعودي";
            }
            else
            {
                var symbol = Currency.GetInstance(new Locale("ar", "SA")).Symbol;
                return String.Format("{0} {1}", price.ToString(), symbol);
            }
        }

        /// <summary>
        /// Java percent formatting multiplies by 100, so 0.15 formats as "15%" in en-US and with
        /// Arabic-locale digits and sign in Arabic mode.
        /// </summary>
        public static string FormatPercentageRespectAppLanguage(float amount)
        {
            if (Globalization.isArabic)
            {
                return NumberFormat.GetPercentInstance(new Locale("ar", "SA")).Format(amount);
            }
            else
            {
                return NumberFormat.GetPercentInstance(new Locale("en", "US")).Format(amount);
            }
        }

        public static string GetPriceSymbolInLocale(string localeId, float price)
        {
            return price.ToString();
        }

        //Returns the price symbol in the international format, eg. $
        public static string GetPriceSymbolInternational(string localeId, float price)
        {
            return price.ToString();
        }
    }
}
