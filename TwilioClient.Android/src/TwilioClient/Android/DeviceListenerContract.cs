/*
 * Describes the Java DeviceListener callback contract to managed code and supplies
 * IDeviceListenerInvoker, which wraps a Java object that implements that interface. Calls go both
 * ways. A managed call on the invoker looks up the Java method ID once, packs the arguments into a
 * JValue array and calls into Java. A Java call into a managed implementation lands in a static n_
 * method, reached through the delegate that its Get...Handler method caches and that the
 * interface's Register attribute names. Each n_ method resolves managed peers for its JNI handles
 * without taking ownership and forwards to the interface method, while the invoker holds a global
 * reference to the wrapped object's class that method lookups use and Dispose releases.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace TwilioClient.Android
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.twilio.client']/interface[@name='DeviceListener']"
	[Register ("com/twilio/client/DeviceListener", "", "TwilioClient.Android.IDeviceListenerInvoker")]
	public interface IDeviceListener : IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.client']/interface[@name='DeviceListener']/method[@name='onPresenceChanged' and count(parameter)=2 and parameter[1][@type='com.twilio.client.Device'] and parameter[2][@type='com.twilio.client.PresenceEvent']]"
		[Register ("onPresenceChanged", "(Lcom/twilio/client/Device;Lcom/twilio/client/PresenceEvent;)V", "GetOnPresenceChanged_Lcom_twilio_client_Device_Lcom_twilio_client_PresenceEvent_Handler:TwilioClient.Android.IDeviceListenerInvoker, TwilioClient.Android")]
		void OnPresenceChanged (global::TwilioClient.Android.Device device, global::TwilioClient.Android.PresenceEvent presenceEvent);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.client']/interface[@name='DeviceListener']/method[@name='onStartListening' and count(parameter)=1 and parameter[1][@type='com.twilio.client.Device']]"
		[Register ("onStartListening", "(Lcom/twilio/client/Device;)V", "GetOnStartListening_Lcom_twilio_client_Device_Handler:TwilioClient.Android.IDeviceListenerInvoker, TwilioClient.Android")]
		void OnStartListening (global::TwilioClient.Android.Device device);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.client']/interface[@name='DeviceListener']/method[@name='onStopListening' and count(parameter)=1 and parameter[1][@type='com.twilio.client.Device']]"
		[Register ("onStopListening", "(Lcom/twilio/client/Device;)V", "GetOnStopListening_Lcom_twilio_client_Device_Handler:TwilioClient.Android.IDeviceListenerInvoker, TwilioClient.Android")]
		void OnStopListening (global::TwilioClient.Android.Device device);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.client']/interface[@name='DeviceListener']/method[@name='onStopListening' and count(parameter)=3 and parameter[1][@type='com.twilio.client.Device'] and parameter[2][@type='int'] and parameter[3][@type='java.lang.String']]"
		[Register ("onStopListening", "(Lcom/twilio/client/Device;ILjava/lang/String;)V", "GetOnStopListeningWithError_Lcom_twilio_client_Device_ILjava_lang_String_Handler:TwilioClient.Android.IDeviceListenerInvoker, TwilioClient.Android")]
		void OnStopListeningWithError (global::TwilioClient.Android.Device device, int errorCode, string errorMessage);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.client']/interface[@name='DeviceListener']/method[@name='receivePresenceEvents' and count(parameter)=1 and parameter[1][@type='com.twilio.client.Device']]"
		[Register ("receivePresenceEvents", "(Lcom/twilio/client/Device;)Z", "GetReceivePresenceEvents_Lcom_twilio_client_Device_Handler:TwilioClient.Android.IDeviceListenerInvoker, TwilioClient.Android")]
		bool ReceivePresenceEvents (global::TwilioClient.Android.Device device);

	}

	/// <summary>
	/// DoNotGenerateAcw keeps a Java callable wrapper from being produced for this type, since it
	/// only wraps Java objects that already implement the interface.
	/// </summary>
	[global::Android.Runtime.Register ("com/twilio/client/DeviceListener", DoNotGenerateAcw=true)]
	internal class IDeviceListenerInvoker : global::Java.Lang.Object, global::TwilioClient.Android.IDeviceListener {

		/// <summary>
		/// Class reference for the DeviceListener interface itself, read from _members; Validate
		/// checks incoming handles against it, whereas class_ref holds the concrete class of the
		/// wrapped object.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Global reference to the wrapped object's runtime class, created in the constructor and
		/// released in Dispose; every GetMethodID call below resolves against it, so it has to stay
		/// valid for as long as any interface method can be called.
		/// </summary>
		IntPtr class_ref;

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			// The threshold class is the wrapped object's own class rather than the interface,
			// matching class_ref.
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Returns the managed peer for a handle, letting the runtime find or create the wrapper;
		/// transfer states whether the caller's reference is handed over.
		/// </summary>
		public static IDeviceListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IDeviceListener> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor takes the handle, so a Java object that does not
		/// implement DeviceListener fails with an InvalidCastException naming its actual class
		/// instead of being wrapped.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.twilio.client.DeviceListener"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Zeroing class_ref after deleting it means a second Dispose call skips the delete, so
			// the global reference is released at most once.
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Validate (handle) is evaluated as the base-constructor argument, so the type check
		/// happens before ownership of handle is taken according to transfer.
		/// </summary>
		public IDeviceListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference valid only in the current JNI frame; it is
			// promoted to a global reference for the object's lifetime and the local one is freed
			// at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Cached delegate for Java-to-managed onPresenceChanged calls; it is static, so one
		/// delegate serves every instance.
		/// </summary>
		static Delegate cb_onPresenceChanged_Lcom_twilio_client_Device_Lcom_twilio_client_PresenceEvent_;
#pragma warning disable 0169
		/// <summary>
		/// Named in the connector string of the interface's Register attribute; creates the wrapper
		/// delegate on the first request and returns that same delegate afterwards.
		/// </summary>
		static Delegate GetOnPresenceChanged_Lcom_twilio_client_Device_Lcom_twilio_client_PresenceEvent_Handler ()
		{
			if (cb_onPresenceChanged_Lcom_twilio_client_Device_Lcom_twilio_client_PresenceEvent_ == null)
				cb_onPresenceChanged_Lcom_twilio_client_Device_Lcom_twilio_client_PresenceEvent_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnPresenceChanged_Lcom_twilio_client_Device_Lcom_twilio_client_PresenceEvent_);
			return cb_onPresenceChanged_Lcom_twilio_client_Device_Lcom_twilio_client_PresenceEvent_;
		}

		/// <summary>
		/// Entry point when Java calls onPresenceChanged on a managed implementation: resolves the
		/// managed peers of the receiver and both arguments with DoNotTransfer, since the JNI
		/// references stay with the caller, then forwards to the managed method.
		/// </summary>
		static void n_OnPresenceChanged_Lcom_twilio_client_Device_Lcom_twilio_client_PresenceEvent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_device, IntPtr native_presenceEvent)
		{
			global::TwilioClient.Android.IDeviceListener __this = global::Java.Lang.Object.GetObject<global::TwilioClient.Android.IDeviceListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::TwilioClient.Android.Device device = global::Java.Lang.Object.GetObject<global::TwilioClient.Android.Device> (native_device, JniHandleOwnership.DoNotTransfer);
			global::TwilioClient.Android.PresenceEvent presenceEvent = global::Java.Lang.Object.GetObject<global::TwilioClient.Android.PresenceEvent> (native_presenceEvent, JniHandleOwnership.DoNotTransfer);
			__this.OnPresenceChanged (device, presenceEvent);
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance method ID cache; IntPtr.Zero means it has not been looked up yet.
		/// </summary>
		IntPtr id_onPresenceChanged_Lcom_twilio_client_Device_Lcom_twilio_client_PresenceEvent_;
		public unsafe void OnPresenceChanged (global::TwilioClient.Android.Device device, global::TwilioClient.Android.PresenceEvent presenceEvent)
		{
			// The ID is looked up only on first use, against class_ref and the full JNI signature.
			if (id_onPresenceChanged_Lcom_twilio_client_Device_Lcom_twilio_client_PresenceEvent_ == IntPtr.Zero)
				id_onPresenceChanged_Lcom_twilio_client_Device_Lcom_twilio_client_PresenceEvent_ = JNIEnv.GetMethodID (class_ref, "onPresenceChanged", "(Lcom/twilio/client/Device;Lcom/twilio/client/PresenceEvent;)V");
			// Arguments go into a stack-allocated JValue array in Java parameter order; a null
			// managed argument becomes a zero handle, which Java receives as null.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (device == null ? IntPtr.Zero : ((global::Java.Lang.Object) device).Handle);
			__args [1] = new JValue (presenceEvent == null ? IntPtr.Zero : ((global::Java.Lang.Object) presenceEvent).Handle);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onPresenceChanged_Lcom_twilio_client_Device_Lcom_twilio_client_PresenceEvent_, __args);
		}

		static Delegate cb_onStartListening_Lcom_twilio_client_Device_;
#pragma warning disable 0169
		/// <summary>
		/// Same lazy delegate caching, for the single-argument onStartListening callback.
		/// </summary>
		static Delegate GetOnStartListening_Lcom_twilio_client_Device_Handler ()
		{
			if (cb_onStartListening_Lcom_twilio_client_Device_ == null)
				cb_onStartListening_Lcom_twilio_client_Device_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnStartListening_Lcom_twilio_client_Device_);
			return cb_onStartListening_Lcom_twilio_client_Device_;
		}

		/// <summary>
		/// Same forwarding pattern as the presence callback, with a single Device argument.
		/// </summary>
		static void n_OnStartListening_Lcom_twilio_client_Device_ (IntPtr jnienv, IntPtr native__this, IntPtr native_device)
		{
			global::TwilioClient.Android.IDeviceListener __this = global::Java.Lang.Object.GetObject<global::TwilioClient.Android.IDeviceListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::TwilioClient.Android.Device device = global::Java.Lang.Object.GetObject<global::TwilioClient.Android.Device> (native_device, JniHandleOwnership.DoNotTransfer);
			__this.OnStartListening (device);
		}
#pragma warning restore 0169

		IntPtr id_onStartListening_Lcom_twilio_client_Device_;
		public unsafe void OnStartListening (global::TwilioClient.Android.Device device)
		{
			if (id_onStartListening_Lcom_twilio_client_Device_ == IntPtr.Zero)
				id_onStartListening_Lcom_twilio_client_Device_ = JNIEnv.GetMethodID (class_ref, "onStartListening", "(Lcom/twilio/client/Device;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (device == null ? IntPtr.Zero : ((global::Java.Lang.Object) device).Handle);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onStartListening_Lcom_twilio_client_Device_, __args);
		}

		static Delegate cb_onStopListening_Lcom_twilio_client_Device_;
#pragma warning disable 0169
		/// <summary>
		/// Handler for the one-argument onStopListening overload only; the three-argument overload
		/// has its own handler below.
		/// </summary>
		static Delegate GetOnStopListening_Lcom_twilio_client_Device_Handler ()
		{
			if (cb_onStopListening_Lcom_twilio_client_Device_ == null)
				cb_onStopListening_Lcom_twilio_client_Device_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnStopListening_Lcom_twilio_client_Device_);
			return cb_onStopListening_Lcom_twilio_client_Device_;
		}

		/// <summary>
		/// Forwards the one-argument onStopListening overload to OnStopListening.
		/// </summary>
		static void n_OnStopListening_Lcom_twilio_client_Device_ (IntPtr jnienv, IntPtr native__this, IntPtr native_device)
		{
			global::TwilioClient.Android.IDeviceListener __this = global::Java.Lang.Object.GetObject<global::TwilioClient.Android.IDeviceListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::TwilioClient.Android.Device device = global::Java.Lang.Object.GetObject<global::TwilioClient.Android.Device> (native_device, JniHandleOwnership.DoNotTransfer);
			__this.OnStopListening (device);
		}
#pragma warning restore 0169

		IntPtr id_onStopListening_Lcom_twilio_client_Device_;
		public unsafe void OnStopListening (global::TwilioClient.Android.Device device)
		{
			if (id_onStopListening_Lcom_twilio_client_Device_ == IntPtr.Zero)
				id_onStopListening_Lcom_twilio_client_Device_ = JNIEnv.GetMethodID (class_ref, "onStopListening", "(Lcom/twilio/client/Device;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (device == null ? IntPtr.Zero : ((global::Java.Lang.Object) device).Handle);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onStopListening_Lcom_twilio_client_Device_, __args);
		}

		static Delegate cb_onStopListening_Lcom_twilio_client_Device_ILjava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Java has two onStopListening overloads, so the error variant is bound under a separate
		/// managed name with its own handler, chosen by the signature that adds int and String.
		/// </summary>
		static Delegate GetOnStopListeningWithError_Lcom_twilio_client_Device_ILjava_lang_String_Handler ()
		{
			if (cb_onStopListening_Lcom_twilio_client_Device_ILjava_lang_String_ == null)
				cb_onStopListening_Lcom_twilio_client_Device_ILjava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLIL_V) n_OnStopListeningWithError_Lcom_twilio_client_Device_ILjava_lang_String_);
			return cb_onStopListening_Lcom_twilio_client_Device_ILjava_lang_String_;
		}

		/// <summary>
		/// errorCode arrives as a plain int, and errorMessage is converted from the Java string
		/// handle into a managed string without freeing the caller's reference.
		/// </summary>
		static void n_OnStopListeningWithError_Lcom_twilio_client_Device_ILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_device, int errorCode, IntPtr native_errorMessage)
		{
			global::TwilioClient.Android.IDeviceListener __this = global::Java.Lang.Object.GetObject<global::TwilioClient.Android.IDeviceListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::TwilioClient.Android.Device device = global::Java.Lang.Object.GetObject<global::TwilioClient.Android.Device> (native_device, JniHandleOwnership.DoNotTransfer);
			string errorMessage = JNIEnv.GetString (native_errorMessage, JniHandleOwnership.DoNotTransfer);
			__this.OnStopListeningWithError (device, errorCode, errorMessage);
		}
#pragma warning restore 0169

		IntPtr id_onStopListening_Lcom_twilio_client_Device_ILjava_lang_String_;
		public unsafe void OnStopListeningWithError (global::TwilioClient.Android.Device device, int errorCode, string errorMessage)
		{
			// GetMethodID needs the full signature here, because the name onStopListening alone
			// matches both overloads.
			if (id_onStopListening_Lcom_twilio_client_Device_ILjava_lang_String_ == IntPtr.Zero)
				id_onStopListening_Lcom_twilio_client_Device_ILjava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onStopListening", "(Lcom/twilio/client/Device;ILjava/lang/String;)V");
			// errorMessage is copied into a new Java string local reference, which is deleted
			// after the call so the local reference table does not grow with every call.
			IntPtr native_errorMessage = JNIEnv.NewString (errorMessage);
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (device == null ? IntPtr.Zero : ((global::Java.Lang.Object) device).Handle);
			// The int is passed as a primitive JValue, with no handle involved.
			__args [1] = new JValue (errorCode);
			__args [2] = new JValue (native_errorMessage);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onStopListening_Lcom_twilio_client_Device_ILjava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_errorMessage);
		}

		static Delegate cb_receivePresenceEvents_Lcom_twilio_client_Device_;
#pragma warning disable 0169
		/// <summary>
		/// Cached delegate for receivePresenceEvents, whose marshal type returns a boolean instead
		/// of void.
		/// </summary>
		static Delegate GetReceivePresenceEvents_Lcom_twilio_client_Device_Handler ()
		{
			if (cb_receivePresenceEvents_Lcom_twilio_client_Device_ == null)
				cb_receivePresenceEvents_Lcom_twilio_client_Device_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_ReceivePresenceEvents_Lcom_twilio_client_Device_);
			return cb_receivePresenceEvents_Lcom_twilio_client_Device_;
		}

		/// <summary>
		/// Hands the managed implementation's boolean answer back to Java.
		/// </summary>
		static bool n_ReceivePresenceEvents_Lcom_twilio_client_Device_ (IntPtr jnienv, IntPtr native__this, IntPtr native_device)
		{
			global::TwilioClient.Android.IDeviceListener __this = global::Java.Lang.Object.GetObject<global::TwilioClient.Android.IDeviceListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::TwilioClient.Android.Device device = global::Java.Lang.Object.GetObject<global::TwilioClient.Android.Device> (native_device, JniHandleOwnership.DoNotTransfer);
			return __this.ReceivePresenceEvents (device);
		}
#pragma warning restore 0169

		IntPtr id_receivePresenceEvents_Lcom_twilio_client_Device_;
		public unsafe bool ReceivePresenceEvents (global::TwilioClient.Android.Device device)
		{
			if (id_receivePresenceEvents_Lcom_twilio_client_Device_ == IntPtr.Zero)
				id_receivePresenceEvents_Lcom_twilio_client_Device_ = JNIEnv.GetMethodID (class_ref, "receivePresenceEvents", "(Lcom/twilio/client/Device;)Z");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (device == null ? IntPtr.Zero : ((global::Java.Lang.Object) device).Handle);
			// CallBooleanMethod matches the Z return type in the looked-up signature.
			return JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_receivePresenceEvents_Lcom_twilio_client_Device_, __args);
		}

		/// <summary>
		/// Binds the Java interface name to this invoker type; java_class_ref and JniPeerMembers
		/// both read from it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/client/DeviceListener", typeof (IDeviceListenerInvoker));
	}

}
