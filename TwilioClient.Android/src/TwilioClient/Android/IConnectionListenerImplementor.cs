/*
 * Adapts Java ConnectionListener callbacks to .NET event handlers. IConnectionListenerImplementor
 * is a Java peer created through its registered Java class, so Java can hold it as a listener.
 * Each of its four callbacks wraps the connection in an EventArgs object, adding the error code
 * and message in the error case. It then raises the matching handler field with the stored sender.
 * A callback with no handler attached is ignored.
 */
using System;
using Android.Runtime;

namespace TwilioClient.Android
{
	[global::Android.Runtime.Register ("mono/com/twilio/client/ConnectionListenerImplementor")]
	internal sealed class IConnectionListenerImplementor : global::Java.Lang.Object, global::TwilioClient.Android.IConnectionListener {
		// Metadata.xml XPath class reference: path="/api/package[@name='com.twilio.client']/class[@name='ConnectionListenerImplementor']"

		object sender;

		/// <summary>
		/// Same two-step construction as the device listener: the Java object is allocated, its
		/// local reference is handed to the base class, and then the no-argument Java constructor
		/// runs.
		/// </summary>
		public IConnectionListenerImplementor (object sender)
			: base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/twilio/client/ConnectionListenerImplementor", "()V"),
				JniHandleOwnership.TransferLocalRef)
		{
			global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
			// Every handler receives this sender as its first argument.
			this.sender = sender;
		}

#pragma warning disable 0169
		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.client']/class[@name='ConnectionListenerImplementor']/method[@name='onConnected' and count(parameter)=1 and parameter[1][@type='com.twilio.client.Connection']]"

		public System.EventHandler<ConnectedEventArgs> OnConnectedHandler;

		public void OnConnected (global::TwilioClient.Android.IConnection connection)
		{
			// The local copy keeps the null check and the call on the same delegate.
			var __h = OnConnectedHandler;
			if (__h != null)
				__h (sender, new ConnectedEventArgs (connection));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.client']/class[@name='ConnectionListenerImplementor']/method[@name='onConnecting' and count(parameter)=1 and parameter[1][@type='com.twilio.client.Connection']]"

		public System.EventHandler<ConnectingEventArgs> OnConnectingHandler;

		public void OnConnecting (global::TwilioClient.Android.IConnection connection)
		{
			var __h = OnConnectingHandler;
			if (__h != null)
				__h (sender, new ConnectingEventArgs (connection));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.client']/class[@name='ConnectionListenerImplementor']/method[@name='onDisconnected' and count(parameter)=1 and parameter[1][@type='com.twilio.client.Connection']]"

		public System.EventHandler<DisconnectedEventArgs> OnDisconnectedHandler;

		/// <summary>
		/// A plain disconnect carries only the connection; the error variant below also carries the
		/// code and message.
		/// </summary>
		public void OnDisconnected (global::TwilioClient.Android.IConnection connection)
		{
			var __h = OnDisconnectedHandler;
			if (__h != null)
				__h (sender, new DisconnectedEventArgs (connection));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.client']/class[@name='ConnectionListenerImplementor']/method[@name='onDisconnectedWithError' and count(parameter)=3 and parameter[1][@type='com.twilio.client.Connection'] and parameter[2][@type='int'] and parameter[3][@type='java.lang.String']]"

		public System.EventHandler<DisconnectedWithErrorEventArgs> OnDisconnectedWithErrorHandler;

		/// <summary>
		/// The error code and message are passed unchanged into the event args.
		/// </summary>
		public void OnDisconnectedWithError (global::TwilioClient.Android.IConnection connection, int errorCode, string errorMessage)
		{
			var __h = OnDisconnectedWithErrorHandler;
			if (__h != null)
				__h (sender, new DisconnectedWithErrorEventArgs (connection, errorCode, errorMessage));
		}
#pragma warning restore 0169

		internal static bool __IsEmpty (IConnectionListenerImplementor value)
		{
			// Stays true until any one of the four handlers is set.
			return value.OnConnectedHandler == null && value.OnConnectingHandler == null && value.OnDisconnectedHandler == null && value.OnDisconnectedWithErrorHandler == null;
		}
	}
}
