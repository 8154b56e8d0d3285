/*
 * Holds one shared Pubnub client, built once by the static constructor from the private settings
 * below, with isValid telling callers whether that build succeeded. Validate checks the channel
 * setting and, when proxying is on, turns the proxy settings into a PubnubProxy attached to that
 * shared client. It depends on the constructor having run first, which C# guarantees before any
 * static member of the class is used.
 */
using System;
using PubNubMessaging.Core;

namespace RalroLix.Droid.Core
{
    public static class Messaging
    {
        /// <summary>
        /// Shared by every caller; it stays null when construction in the static constructor
        /// throws.
        /// </summary>
        public static Pubnub pubnub = null;
        /// <summary>
        /// Written only by the static constructor: true once the client is built and its optional
        /// UUID applied, false if any step threw.
        /// </summary>
        public static bool isValid = false;

        #region "Private Vars"

        static PubnubProxy proxy = null;

        // publish/subscribe keys
        static string publishKey = "YOUR_PUBNUB_PUBLISH_KEY";
        static string subscribeKey = "YOUR_PUBNUB_SUBSCRIBE_KEY";
        static string secretKey = "YOUR_PUBNUB_SECRET_KEY";

        //crypto
        static string cipher = "";

        //encryption
        static bool ssl = false;

        //UUID
        static bool useCustomUuid = false;
        static string customUuid = "";

        //Channel name
        static string channelName = "";

        //Proxy
        static bool proxyEnabled = false;       
        static string proxyPort = "";
        static string proxyUser = "";
        static string proxyServer = "";
        static string proxyPass = "";

        #endregion

        /// <summary>
        /// Runs once, after the field initializers above, so the client is built from whatever
        /// values those fields hold at that point.
        /// </summary>
        static Messaging()
        {
            try
            {
                // Initialize Pubnub instance
                pubnub = new Pubnub(publishKey, subscribeKey, secretKey, cipher, ssl);  
                System.Console.WriteLine("PubNubInstance created " + pubnub.GetHashCode());          
                // if UUID is to be set, set the property before using Pubnub instance
                if (useCustomUuid)
                    pubnub.SessionUUID = customUuid.Trim();
                // Reached only when both the construction and the optional UUID assignment
                // completed without throwing.
                isValid = true;
            }
            catch (Exception ex)
            {
                // The exception is swallowed so type initialization itself never fails; callers
                // must check isValid, or pubnub for null, instead.
                isValid = false;
                Console.Write (ex.Message);
            }
        }

        /// <summary>
        /// Returns false when the channel name is blank, or, with proxying on, when the port is not
        /// an integer in 1..65535 or the client rejects the proxy; for example "8080" passes, while
        /// "0" or "abc" fails.
        /// </summary>
        static bool Validate()
        {   
            bool isFormValid = true;
            if (string.IsNullOrWhiteSpace(channelName))              
                isFormValid = false;         

            // Proxy Validations
            if (isFormValid && proxyEnabled)
            {
                int proxyPortNumber;
                if (int.TryParse(proxyPort, out proxyPortNumber) && proxyPortNumber >= 1 && proxyPortNumber <= 65535)
                {
                    //Proxy
                    proxy = new PubnubProxy();
                    proxy.ProxyServer = proxyServer;
                    proxy.ProxyPort = proxyPortNumber;
                    proxy.ProxyUserName = proxyUser;
                    proxy.ProxyPassword = proxyPass;
                    try
                    {
                        // If assigning the proxy throws MissingMemberException, proxyEnabled is
                        // cleared so later calls skip proxy setup, and this call reports invalid.
                        pubnub.Proxy = proxy;
                    }
                    catch (MissingMemberException ex)
                    {
                        isFormValid = false;
                        proxyEnabled = false;
                        Console.WriteLine(ex.Message);
                    }
                }
                else               
                    isFormValid = false;               
            }
            return isFormValid;
        }
    }
}
