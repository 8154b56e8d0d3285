/*
 * Holds one public, writable static string that any code can read or replace.
 */
namespace RalroLix.Mobile.Foundation
{
    public static class Constants
    {
        public static string HttpRequestSigningSecret = "YOUR_HTTP_REQUEST_SIGNING_SECRET";
    }
}
