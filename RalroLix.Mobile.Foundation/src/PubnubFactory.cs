/*
 * Builds a new Pubnub client from the fixed static keys with SSL enabled; PubnubHelper calls it
 * whenever its shared client is null.
 */
using PubNubMessaging.Core;

namespace RalroLix.Mobile.Foundation
{
    public static class PubnubFactory
    {
        private static string publishKey = "YOUR_PUBNUB_PUBLISH_KEY";
        private static string subscribeKey = "YOUR_PUBNUB_SUBSCRIBE_KEY";
        private static string secretKey = "YOUR_PUBNUB_SECRET_KEY";
        private static string cipher = "YOUR_PUBNUB_CIPHER_KEY";
        private static bool ssl = true;
        private static bool useCustomUuid = false;
        private static string customUuid = "";
        private static string channelName = "";
        private static bool proxyEnabled = false;
        private static string proxyPort = "";
        private static string proxyUser = "";
        private static string proxyServer = "";
        private static string proxyPass = "";

        public static Pubnub CreatePubNubInstance()
        {
            try
            {
                // Sets the client's network-check retries to 10 and its retry interval to 5, and
                // turns on resuming after reconnect.
                var pubnubClient = new Pubnub(publishKey, subscribeKey, secretKey, cipher, ssl)
                {
                    NetworkCheckMaxRetries = 10,
                    EnableResumeOnReconnect = true,
                    NetworkCheckRetryInterval = 5,
                };

                return pubnubClient;
            }
            catch (System.Exception)
            {
                return null;
            }
        }
    }
}
