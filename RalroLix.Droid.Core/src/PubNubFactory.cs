/*
 * Builds a new Pubnub client on each call from the fixed settings below, with the network check
 * retried up to 10 times at a retry interval of 5 and resume-on-reconnect enabled. On any
 * exception it logs through Logger.LogException and returns null, so callers must check for null.
 */
using System;
using PubNubMessaging.Core;

namespace RalroLix.Droid.Core
{
    public static class PubNubFactory
    {
        static string publishKey  = "YOUR_PUBNUB_PUBLISH_KEY";
        static string subscribeKey  = "YOUR_PUBNUB_SUBSCRIBE_KEY";
        static string secretKey  = "YOUR_PUBNUB_SECRET_KEY";
        static string cipher  = "YOUR_PUBNUB_CIPHER_KEY";
        static bool ssl = true;
        static bool useCustomUuid  = false;
        static string customUuid  = "";
        static string channelName  = "";
        static bool proxyEnabled  = false;
        static string proxyPort  = "";
        static string proxyUser  = "";
        static string proxyServer  = "";
        static string proxyPass  = "";

        public static Pubnub CreatePubNubInstance()
        {
            try
            {
                // Called before construction, so the client is created under whatever locale this
                // helper sets on the current thread.
                ThreadingHelper.ForceEnLocaleOnRunningThread();

				return new Pubnub(publishKey, subscribeKey, secretKey, cipher, ssl) 
                { 
                    NetworkCheckMaxRetries = 10,    
				    EnableResumeOnReconnect = true,                  
                    NetworkCheckRetryInterval = 5
                };                       
            }            
            catch (Exception ex)
            {
                // Returning null rather than rethrowing means a failed build shows up only as a
                // null client plus the tracked error.
                Logger.LogException(ex);
                return null;
            }
        }
    }
        
}
