/*
 * Turns Java DeviceListener callbacks into .NET event handler calls. Each EventArgs class holds
 * the arguments of one callback. IDeviceListenerImplementor is a Java peer object, created through
 * its registered Java class, so Java code can hold it as a DeviceListener. When a callback
 * arrives, it raises the matching handler field with the sender given at construction. __IsEmpty
 * reports whether no handler is attached at all.
 */
using System;
using Android.Runtime;

namespace TwilioClient.Android
{
	/// <summary>
	/// Carries the device and presence event of one presence change; both are set in the
	/// constructor and are read-only afterwards.
	/// </summary>
	public class PresenceChangedEventArgs : EventArgs
	{

		Device device;

		PresenceEvent presenceEvent;

		public PresenceChangedEventArgs (Device device, PresenceEvent presenceEvent)
		{
			this.device = device;
			this.presenceEvent = presenceEvent;
		}

		public Device Device {
			get {
				return this.device;
			}
		}

		public PresenceEvent PresenceEvent {
			get {
				return this.presenceEvent;
			}
		}
	}

	public class StartListeningEventArgs : EventArgs
	{

		Device device;
		public StartListeningEventArgs (Device device)
		{
			this.device = device;
		}

		public Device Device {
			get {
				return this.device;
			}
		}
	}

	public class StopListeningEventArgs : EventArgs
	{

		Device device;

		public StopListeningEventArgs (Device device)
		{
			this.device = device;
		}

		public Device Device {
			get {
				return this.device;
			}
		}
	}

	/// <summary>
	/// Adds the error code and message of a stop that ended with an error to the device.
	/// </summary>
	public class StopListeningWithErrorEventArgs : EventArgs
	{

		Device device;

		int errorCode;

		string errorMessage;

		public StopListeningWithErrorEventArgs (Device device, int errorCode, string errorMessage)
		{
			this.device = device;
			this.errorCode = errorCode;
			this.errorMessage = errorMessage;
		}

		public Device Device {
			get {
				return this.device;
			}
		}

		public int ErrorCode {
			get {
				return this.errorCode;
			}
		}

		public string ErrorMessage {
			get {
				return this.errorMessage;
			}
		}
	}

	/// <summary>
	/// The only args class whose value flows back: Handled is writable, and ReceivePresenceEvents
	/// returns whatever it holds after the handlers have run.
	/// </summary>
	public class ReceivePresenceEventsEventArgs : EventArgs
	{

		bool handled;

		Device device;

		public bool Handled {
			get { return this.handled; }
			set { this.handled = value; }
		}

		public ReceivePresenceEventsEventArgs (bool handled, Device device)
		{
			this.handled = handled;
			this.device = device;
		}

		public Device Device {
			get {
				return this.device;
			}
		}
	}

	/// <summary>
	/// The registered Java class name must match the one passed to StartCreateInstance below.
	/// </summary>
	[global::Android.Runtime.Register ("mono/com/twilio/client/DeviceListenerImplementor")]
	internal sealed class IDeviceListenerImplementor : global::Java.Lang.Object, global::TwilioClient.Android.IDeviceListener {
		// Metadata.xml XPath class reference: path="/api/package[@name='com.twilio.client']/class[@name='DeviceListenerImplementor']"

		object sender;

		/// <summary>
		/// StartCreateInstance allocates the Java object, base takes over its local reference with
		/// TransferLocalRef, and FinishCreateInstance then runs the Java no-argument constructor on
		/// it.
		/// </summary>
		public IDeviceListenerImplementor (object sender)
			: base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/twilio/client/DeviceListenerImplementor", "()V"),
				JniHandleOwnership.TransferLocalRef)
		{
			global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
			// sender is what every handler receives as its first argument.
			this.sender = sender;
		}

#pragma warning disable 0169
		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.client']/class[@name='DeviceListenerImplementor']/method[@name='onPresenceChanged' and count(parameter)=2 and parameter[1][@type='com.twilio.client.Device'] and parameter[2][@type='com.twilio.client.PresenceEvent']]"

		public System.EventHandler<PresenceChangedEventArgs> OnPresenceChangedHandler;

		public void OnPresenceChanged (global::TwilioClient.Android.Device device, global::TwilioClient.Android.PresenceEvent presenceEvent)
		{
			// Copying the field into a local keeps the null check and the call on the same
			// delegate, even if the field is reassigned in between.
			var __h = OnPresenceChangedHandler;
			// With no handler attached, the callback is dropped.
			if (__h != null)
				__h (sender, new PresenceChangedEventArgs (device, presenceEvent));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.client']/class[@name='DeviceListenerImplementor']/method[@name='onStartListening' and count(parameter)=1 and parameter[1][@type='com.twilio.client.Device']]"

		public System.EventHandler<StartListeningEventArgs> OnStartListeningHandler;

		public void OnStartListening (global::TwilioClient.Android.Device device)
		{
			var __h = OnStartListeningHandler;
			if (__h != null)
				__h (sender, new StartListeningEventArgs (device));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.client']/class[@name='DeviceListenerImplementor']/method[@name='onStopListening' and count(parameter)=1 and parameter[1][@type='com.twilio.client.Device']]"

		public System.EventHandler<StopListeningEventArgs> OnStopListeningHandler;

		public void OnStopListening (global::TwilioClient.Android.Device device)
		{
			var __h = OnStopListeningHandler;
			if (__h != null)
				__h (sender, new StopListeningEventArgs (device));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.client']/class[@name='DeviceListenerImplementor']/method[@name='onStopListening' and count(parameter)=3 and parameter[1][@type='com.twilio.client.Device'] and parameter[2][@type='int'] and parameter[3][@type='java.lang.String']]"

		public System.EventHandler<StopListeningWithErrorEventArgs> OnStopListeningWithErrorHandler;

		public void OnStopListeningWithError (global::TwilioClient.Android.Device device, int errorCode, string errorMessage)
		{
			var __h = OnStopListeningWithErrorHandler;
			if (__h != null)
				__h (sender, new StopListeningWithErrorEventArgs (device, errorCode, errorMessage));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.client']/class[@name='DeviceListenerImplementor']/method[@name='receivePresenceEvents' and count(parameter)=1 and parameter[1][@type='com.twilio.client.Device']]"

		public System.EventHandler<ReceivePresenceEventsEventArgs> ReceivePresenceEventsHandler;

		public bool ReceivePresenceEvents (global::TwilioClient.Android.Device device)
		{
			var __h = ReceivePresenceEventsHandler;
			// With no handler attached, Java gets false.
			if ( __h == null )
				return false;

			// Handled starts as true, so a handler that leaves it alone still makes the method
			// return true: a handler that only logs gives true, and one that sets Handled = false
			// gives false; with several handlers, the last write wins.
			var __e = new ReceivePresenceEventsEventArgs (true, device);
			__h (sender, __e);

			return __e.Handled;
		}
#pragma warning restore 0169

		/// <summary>
		/// True only when all five handler fields are null; a single attached handler makes it
		/// false.
		/// </summary>
		internal static bool __IsEmpty (IDeviceListenerImplementor value)
		{
			return value.OnPresenceChangedHandler == null && value.OnStartListeningHandler == null && value.OnStopListeningHandler == null && value.OnStopListeningWithErrorHandler == null && value.ReceivePresenceEventsHandler == null;
		}
	}
}
