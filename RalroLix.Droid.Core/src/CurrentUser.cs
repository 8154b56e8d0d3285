/*
 * Exposes the signed-in user's profile and subscription data as typed static properties over one
 * shared string dictionary, Meta, which Init installs. Getters read through GetValue, so a null
 * Meta or a missing key yields an empty string. Flags are stored as "1" or "0", dates as UTC tick
 * counts, and numbers as decimal text. Most setters do nothing while Meta is null, but the four
 * location setters create it. Init also copies any Valrolio session fields from Meta into app
 * preferences, which the Valrolio properties read and write directly.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using RalroLix.Mobile.Foundation;
using Android.Preferences;

namespace RalroLix.Droid.Core {
    public static class CurrentUser {
        /// <summary>
        /// Shared by every property. Init stores the caller's dictionary reference itself, so
        /// changes made here and by the caller are visible to each other.
        /// </summary>
        public static System.Collections.Generic.Dictionary<string, string> Meta;

        /// <summary>
        /// True only for the exact text "1". The text "0", any other text, a missing key and a null
        /// Meta all read as false.
        /// </summary>
        public static bool isSubscriber {
            get {
                return GetValue("isSubscriber") == "1";
            }

            set {
                // Remove-then-Add replaces the entry, since Add alone would throw
                // ArgumentException on an existing key. While Meta is null the assignment is
                // silently dropped.
                if (Meta != null) {
                    if (Meta.ContainsKey("isSubscriber"))
                        Meta.Remove("isSubscriber");
                    if (value)
                        Meta.Add("isSubscriber", "1");
                    else
                        Meta.Add("isSubscriber", "0");
                }
            }
        }

        public static bool isSubscriptionActive {
            get {
                return GetValue("isSubscriptionActive") == "1";
            }

            set {
                if (Meta != null) {
                    if (Meta.ContainsKey("isSubscriptionActive"))
                        Meta.Remove("isSubscriptionActive");
                    if (value)
                        Meta.Add("isSubscriptionActive", "1");
                    else
                        Meta.Add("isSubscriptionActive", "0");
                }
            }
        }


        public static bool CanUseSubscriptionBenefits {
            get {
                return GetValue("CanUseSubscriptionBenefits") == "1";
            }

            set {
                if (Meta != null) {
                    if (Meta.ContainsKey("CanUseSubscriptionBenefits"))
                        Meta.Remove("CanUseSubscriptionBenefits");
                    if (value)
                        Meta.Add("CanUseSubscriptionBenefits", "1");
                    else
                        Meta.Add("CanUseSubscriptionBenefits", "0");
                }
            }
        }


        public static bool DidUserConsumeAFreeTrialBefore {
            get {
                return GetValue("DidUserConsumeAFreeTrialBefore") == "1";
            }

            set {
                if (Meta != null) {
                    if (Meta.ContainsKey("DidUserConsumeAFreeTrialBefore"))
                        Meta.Remove("DidUserConsumeAFreeTrialBefore");
                    if (value)
                        Meta.Add("DidUserConsumeAFreeTrialBefore", "1");
                    else
                        Meta.Add("DidUserConsumeAFreeTrialBefore", "0");
                }
            }
        }

        /// <summary>
        /// Stored and returned as given, with no "1"/"0" mapping.
        /// </summary>
        public static string SubscriptionStatus {
            get {
                return GetValue("SubscriptionStatus");
            }

            set {
                if (Meta != null) {
                    if (Meta.ContainsKey("SubscriptionStatus"))
                        Meta.Remove("SubscriptionStatus");
                    Meta.Add("SubscriptionStatus", value);
                }
            }
        }

        /// <summary>
        /// Read-only. A missing or empty entry under RalroLixPremiumSubscriptionProductId yields 6,
        /// while non-numeric text makes Convert.ToInt32 throw FormatException.
        /// </summary>
        public static int SubscriptionProductId {
            get {
                var productId = GetValue("RalroLixPremiumSubscriptionProductId");
                if (!string.IsNullOrEmpty(productId)) {
                    return Convert.ToInt32(productId);
                } else return 6;
            }
        }

        /// <summary>
        /// Stored as tick-count text. A missing entry, empty text or "0" gives DateTime.MinValue;
        /// any other number becomes a UTC DateTime of that many ticks.
        /// </summary>
        public static DateTime NextBillingDate {
            get {
                string ticks = GetValue("NextBillingDate");
                Int64 ticks_Int64 = 0;
                if (!string.IsNullOrEmpty(ticks)) {
                    ticks_Int64 = Convert.ToInt64(ticks);
                }
                if (ticks_Int64 != 0) return new DateTime(ticks_Int64, DateTimeKind.Utc);
                else return DateTime.MinValue;
            }

            set {
                if (Meta != null) {
                    if (Meta.ContainsKey("NextBillingDate"))
                        Meta.Remove("NextBillingDate");
                    // ToUniversalTime converts Local and Unspecified values to UTC first
                    // (Unspecified counts as local), so the ticks match the Utc kind the getter
                    // assumes.
                    Meta.Add("NextBillingDate", value.ToUniversalTime().Ticks.ToString());
                }
            }
        }

        public static bool isContactCenterAgent {
            get {
                return GetValue("isContactCenterAgent") == "1";
            }

            set {
                if (Meta != null) {
                    if (Meta.ContainsKey("isContactCenterAgent"))
                        Meta.Remove("isContactCenterAgent");
                    if (value)
                        Meta.Add("isContactCenterAgent", "1");
                    else
                        Meta.Add("isContactCenterAgent", "0");
                }
            }
        }

        /// <summary>
        /// Missing or empty text reads as 0. The setter stores the int as decimal text, so a round
        /// trip gives back the same number.
        /// </summary>
        public static int ContactCenterAgentStatus {
            get {
                var agentStatus = GetValue("ContactCenterAgentStatus");
                if (!string.IsNullOrEmpty(agentStatus)) {
                    return Convert.ToInt32(agentStatus);
                } else {
                    return 0;
                }
            }

            set {
                if (Meta != null) {
                    if (Meta.ContainsKey("ContactCenterAgentStatus"))
                        Meta.Remove("ContactCenterAgentStatus");
                    Meta.Add("ContactCenterAgentStatus", value.ToString());
                }
            }
        }

        public static bool isContactCenterAgentOnline {
            get {
                return GetValue("isContactCenterAgentOnline") == "1";
            }

            set {
                if (Meta != null) {
                    if (Meta.ContainsKey("isContactCenterAgentOnline"))
                        Meta.Remove("isContactCenterAgentOnline");
                    if (value)
                        Meta.Add("isContactCenterAgentOnline", "1");
                    else
                        Meta.Add("isContactCenterAgentOnline", "0");
                }
            }
        }

        /// <summary>
        /// Read-only. When Meta has no non-empty UserName, the value comes from app preferences, so
        /// a name can still be returned before Init.
        /// </summary>
        public static string UserName {
            get {
                string value = GetValue("UserName");
                if (!string.IsNullOrEmpty(value)) {
                    return value;
                } else {
                    return AppPreferencesHelper.Get("UserName");
                }
            }
        }

        /// <summary>
        /// The primary source is the UserAuthId key. Only the preferences fallback uses the UserId
        /// name.
        /// </summary>
        public static int UserId {
            get {
                string value = GetValue("UserAuthId");
                if (!string.IsNullOrEmpty(value)) {
                    return Convert.ToInt32(value);
                } else {
                    return AppPreferencesHelper.GetInt("UserId");
                }
            }
        }

        public static string MobileNo {
            get {
                return GetValue("Phone");
            }
            set {
                if (Meta != null) {
                    if (Meta.ContainsKey("Phone"))
                        Meta.Remove("Phone");
                    Meta.Add("Phone", value.ToString());
                }
            }
        }

        public static string FullName_en {
            get {
                return GetValue("FullName");
            }
        }

        public static string FullName_ar {
            get {
                return GetValue("FullName_ar");
            }
        }

        /// <summary>
        /// Picks FullName_ar when Globalization.isArabic is set, otherwise FullName_en. Each
        /// variant reads its own key, so an unfilled variant returns an empty string rather than
        /// the other language's value.
        /// </summary>
        public static string FullName {
            get {
                if (!Globalization.isArabic) return FullName_en;
                else return FullName_ar;
            }
        }

        public static string Gender_en {
            get {
                return GetValue("Gender");
            }

            set {
                if (Meta != null) {
                    if (Meta.ContainsKey("Gender"))
                        Meta.Remove("Gender");
                    Meta.Add("Gender", value.ToString());
                }
            }
        }

        public static string Gender_ar {
            get {
                return GetValue("Gender_ar");
            }

            set {
                if (Meta != null) {
                    if (Meta.ContainsKey("Gender_ar"))
                        Meta.Remove("Gender_ar");
                    Meta.Add("Gender_ar", value.ToString());
                }
            }
        }

        public static string Gender {
            get {
                if (!Globalization.isArabic) return Gender_en;
                else return Gender_ar;
            }
        }

        /// <summary>
        /// Write-only. The stored UTC tick text is read back only by Age_en and Age_ar.
        /// </summary>
        public static DateTime DOB {
            set {
                if (Meta != null) {
                    if (Meta.ContainsKey("DOB"))
                        Meta.Remove("DOB");
                    Meta.Add("DOB", value.ToUniversalTime().Ticks.ToString());
                }
            }
        }

        public static string Country_en {
            get {
                return GetValue("Country");
            }
        }

        public static string Country_ar {
            get {
                return GetValue("Country_ar");
            }
        }

        public static string Country {
            get {
                if (!Globalization.isArabic) return Country_en;
                else return Country_ar;
            }
        }

        public static string City {
            get {
                return GetValue("City");
            }
            set {
                // Unlike most setters, the four location setters create Meta when it is null, so a
                // location can be recorded before Init. A later Init replaces that dictionary and
                // drops these values.
                if (Meta == null) Meta = new Dictionary<string, string>();
                if (Meta.ContainsKey("City"))
                    Meta.Remove("City");
                Meta.Add("City", value);
            }
        }

        public static string CountryIso {
            get {
                return GetValue("CountryIso");
            }
            set {
                if (Meta == null) Meta = new Dictionary<string, string>();
                if (Meta.ContainsKey("CountryIso"))
                    Meta.Remove("CountryIso");
                Meta.Add("CountryIso", value);
            }
        }

        public static string Latitude {
            get {
                return GetValue("Latitude");
            }
            set {
                if (Meta == null) Meta = new Dictionary<string, string>();
                if (Meta.ContainsKey("Latitude"))
                    Meta.Remove("Latitude");
                Meta.Add("Latitude", value);
            }
        }

        public static string Longitude {
            get {
                return GetValue("Longitude");
            }
            set {
                if (Meta == null) Meta = new Dictionary<string, string>();
                if (Meta.ContainsKey("Longitude"))
                    Meta.Remove("Longitude");
                Meta.Add("Longitude", value);
            }
        }

        /// <summary>
        /// Parses DOB ticks the same way as NextBillingDate. A missing or zero DOB gives an empty
        /// string; otherwise it returns GetAge's result followed by " Years", so 30 gives "30
        /// Years".
        /// </summary>
        public static string Age_en {
            get {
                string ticks = GetValue("DOB");
                Int64 ticks_Int64 = 0;
                if (!string.IsNullOrEmpty(ticks)) {
                    ticks_Int64 = Convert.ToInt64(ticks);
                }
                if (ticks_Int64 != 0) return $"{new DateTime(ticks_Int64, DateTimeKind.Utc).GetAge()} Years";
                else return "";
            }
        }

        /// <summary>
        /// Same parsing as Age_en, with an Arabic suffix after the number instead of " Years".
        /// </summary>
        public static string Age_ar {
            get {
                string ticks = GetValue("DOB");
                Int64 ticks_Int64 = 0;
                if (!string.IsNullOrEmpty(ticks)) {
                    ticks_Int64 = Convert.ToInt64(ticks);
                }
                if (ticks_Int64 != 0) return $"{new DateTime(ticks_Int64, DateTimeKind.Utc).GetAge()} عام";
                else return "";
            }
        }

        public static string Age {
            get {
                if (!Globalization.isArabic) return Age_en;
                else return Age_ar;
            }
        }

        /// <summary>
        /// Joins the three parts with " | " without skipping empty ones. With no gender stored, the
        /// result reads like "Country |  | 30 Years".
        /// </summary>
        public static string Info_en {
            get {
                return $"{Country_en} | {Gender_en} | {Age_en}";
            }
        }

        public static string Info_ar {
            get {
                return $"{Country_ar} | {Gender_ar} | {Age_ar}";
            }
        }

        /// <summary>
        /// Like the other localized getters, the language check happens on each read, not once.
        /// </summary>
        public static string Info {
            get {
                if (!Globalization.isArabic) return Info_en;
                else return Info_ar;
            }
        }

        public static string ProfilePic {
            get {
                return GetValue("ProfilePic");
            }
        }

        /// <summary>
        /// Must run before the non-location setters take effect. It replaces Meta outright, then
        /// mirrors any Valrolio session fields into preferences.
        /// </summary>
        public static void Init(Dictionary<string, string> meta) {
            CurrentUser.Meta = meta;
            PersistValrolioUserInfoIfAny();
        }

        /// <summary>
        /// Central lookup for every Meta-backed getter. An empty result becomes false, 0, 6 or
        /// DateTime.MinValue in the typed getters.
        /// </summary>
        static string GetValue(string key) {
            if (Meta == null) return string.Empty;
            if (!Meta.ContainsKey(key)) return string.Empty;
            return CurrentUser.Meta[key];
        }


        /// <summary>
        /// This setter and the two banner setters follow the no-op-while-null rule, unlike the
        /// location setters.
        /// </summary>
        public static string AdministrativeArea { 
            get {
                return GetValue("AdministrativeArea");
            }
            set {
                if (Meta != null) {
                    if (Meta.ContainsKey("AdministrativeArea"))
                        Meta.Remove("AdministrativeArea");
                    Meta.Add("AdministrativeArea", value);
                }
            }
        }

        public static string BannerSourceIMGUrl { 
            get {
                return GetValue("BannerSourceIMGUrl");
            }
            set {
                if (Meta != null) {
                    if (Meta.ContainsKey("BannerSourceIMGUrl"))
                        Meta.Remove("BannerSourceIMGUrl");
                    Meta.Add("BannerSourceIMGUrl", value);
                }
            }
        }

        public static string BannerRedirectUrl { 
            get {
                return GetValue("BannerRedirectUrl");
            }
            set {
                if (Meta != null) {
                    if (Meta.ContainsKey("BannerRedirectUrl"))
                        Meta.Remove("BannerRedirectUrl");
                    Meta.Add("BannerRedirectUrl", value);
                }
            }
        }

        /// <summary>
        /// Copies only keys present in Meta. Preference values whose key is absent from Meta keep
        /// their previous contents and are not cleared.
        /// </summary>
        public static void PersistValrolioUserInfoIfAny() {
            if (Meta != null) {
                if (Meta.ContainsKey("Valrolio.Uuid"))
                    ValrolioUuid = Meta["Valrolio.Uuid"];

                if (Meta.ContainsKey("Valrolio.Session.AccessToken"))
                    ValrolioSessionAccessToken = Meta["Valrolio.Session.AccessToken"];

                if (Meta.ContainsKey("Valrolio.Session.ExpiresIn"))
                    ValrolioSessionExpiresIn = Meta["Valrolio.Session.ExpiresIn"];

                if (Meta.ContainsKey("Valrolio.Session.RefreshToken"))
                    ValrolioSessionRefreshToken = Meta["Valrolio.Session.RefreshToken"];

                if (Meta.ContainsKey("Valrolio.Session.TokenType"))
                    ValrolioSessionTokenType = Meta["Valrolio.Session.TokenType"];
            }
        }

        /// <summary>
        /// Backed by app preferences rather than Meta, so these values outlive Meta being replaced
        /// or left null.
        /// </summary>
        public static string ValrolioUuid {
            get {
                return AppPreferencesHelper.Get("Valrolio.Uuid");
            }

            set {
                AppPreferencesHelper.Put("Valrolio.Uuid", value);
            }
        }

        public static string ValrolioSessionAccessToken {
            get {
                return AppPreferencesHelper.Get("Valrolio.Session.AccessToken");
            }

            set {
                AppPreferencesHelper.Put("Valrolio.Session.AccessToken", value);
            }
        }

        /// <summary>
        /// The expiry is kept as the raw text from Meta and is not parsed here.
        /// </summary>
        public static string ValrolioSessionExpiresIn {
            get {
                return AppPreferencesHelper.Get("Valrolio.Session.ExpiresIn");
            }

            set {
                AppPreferencesHelper.Put("Valrolio.Session.ExpiresIn", value);
            }
        }

        public static string ValrolioSessionRefreshToken {
            get {
                return AppPreferencesHelper.Get("Valrolio.Session.RefreshToken");
            }

            set {
                AppPreferencesHelper.Put("Valrolio.Session.RefreshToken", value);
            }
        }

        public static string ValrolioSessionTokenType {
            get {
                return AppPreferencesHelper.Get("Valrolio.Session.TokenType");
            }

            set {
                AppPreferencesHelper.Put("Valrolio.Session.TokenType", value);
            }
        }
    }
}
