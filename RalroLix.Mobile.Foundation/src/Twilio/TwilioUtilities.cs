/*
 * Builds and parses Twilio client id strings. These are shaped as an optional client: prefix, the
 * tenant name, the user name reduced to lowercase letters and digits, IDSEPARATOR, then the user
 * id. Call-status strings are read by the markers IDSEPARATOR, CONSULTID and CALLSID, expected in
 * that order. Init must run before GetWorkerSid, because it fills the two shared static lookup
 * maps.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace RalroLix.Mobile.Foundation.Twilio
{
    public static class TwilioUtilities
    {
        public static string VoIPTenantName = "caasmoh";

        public static string IDSEPARATOR = "IDSEPARATOR";

        public static string CONSULTID = "CONSULTID";

        public static string CALLSID = "CALLSID";

        public static Dictionary<string, string> ClientIdToWorkerSid;
        public static Dictionary<string, string> WorkerSidToClientId;

        /// <summary>
        /// Keeps the passed dictionary itself and builds the reverse map from it; a null map leaves
        /// the reverse map empty, and two client ids sharing one worker sid make Add throw.
        /// </summary>
        public static void Init(Dictionary<string, string> clientIdToWorkerSid)
        {
            ClientIdToWorkerSid = clientIdToWorkerSid;
            WorkerSidToClientId = new Dictionary<string, string>();
            if (ClientIdToWorkerSid != null)
            {
                foreach (var key in ClientIdToWorkerSid.Keys)
                {
                    var value = ClientIdToWorkerSid[key];
                    WorkerSidToClientId.Add(value, key);
                }
            }
        }

        public static string GetWorkerSid(string userName, int userId)
        {
            var key = GetTwilioClientId(userName, userId, false);
            try
            {
                return ClientIdToWorkerSid[key];
            }
            catch (Exception ex)
            {
                // A missing key, or a null map before Init, is rethrown as a plain Exception whose
                // message ends with key= and the looked-up id.
                throw new Exception(ex.Message + "key=" + key);
            }
        }

        public static string GetTwilioClientId(string userName, int userId, bool includeUriPrefix)
        {
            var result = string.Empty;
            if (includeUriPrefix)
            {
                result = "client:";
            }
            result += VoIPTenantName;

            // E.g. user name "A.B c" and id 7 give caasmohabcIDSEPARATOR7, or
            // client:caasmohabcIDSEPARATOR7 with the prefix.
            result += Regex.Replace(userName.ToLower(), "[^A-Za-z0-9]+", "");
            result += IDSEPARATOR;
            result += userId.ToString();
            return result;
        }

        public static string GetUserIdFromTwilioClientId(string twilioClientId)
        {
            var indexOfId = twilioClientId.IndexOf(IDSEPARATOR);
            // A marker at position 0 counts as missing; everything after the marker is returned as
            // the id.
            if (indexOfId > 0)
            {
                return twilioClientId.Substring(indexOfId + IDSEPARATOR.Length);
            }
            return "";
        }

        public static string GetUserIdFromTwilioCallStatus(string twilioFrom)
        {
            var indexOfMarker = twilioFrom.IndexOf(IDSEPARATOR);
            var indexOfId = indexOfMarker + IDSEPARATOR.Length;
            // Forcing -1 here is what rejects a missing marker, since indexOfId is then still 10;
            // e.g. xIDSEPARATOR7CONSULTID9CALLSID gives 7.
            var indexAfterUserId = indexOfMarker < 0 ? -1 : twilioFrom.IndexOf(CONSULTID, indexOfId);
            if (indexOfId > 0 && indexAfterUserId > 0)
            {
                return twilioFrom.Substring(indexOfId, indexAfterUserId - indexOfId);
            }
            return "";
        }

        public static string GetConsultIdFromTwilioCallStatus(string twilioFrom)
        {
            var indexOfMarker = twilioFrom.IndexOf(CONSULTID);
            var indexOfId = indexOfMarker + CONSULTID.Length;
            // Same scan one marker later: xIDSEPARATOR7CONSULTID9CALLSID gives 9, and a string
            // with no CALLSID after the marker gives empty.
            var indexAfterConsultId = indexOfMarker < 0 ? -1 : twilioFrom.IndexOf(CALLSID, indexOfId);
            if (indexOfId > 0 && indexAfterConsultId > 0)
            {
                return twilioFrom.Substring(indexOfId, indexAfterConsultId - indexOfId);
            }
            return "";
        }

        public static string NormalizeClientId(string clientId)
        {
            // Removes every occurrence of client:, not only a leading one.
            return clientId.Replace("client:", "");
        }
    }
}
