namespace TwilioClient.Android.Exceptions
{
	// No type of com.twilio.client.exceptions is bound; this one holds the namespace so that a
	// "using TwilioClient.Android.Exceptions;" in another assembly resolves.
	internal static class NamespaceHolder
	{
	}
}
