/*
 * Exposes the Java interface com.twilio.client.ConnectionListener to C# and lets calls cross in
 * both directions. The interface's Register attributes tie each managed method to a Java method
 * name and JNI signature, and name a handler-getter on IConnectionListenerInvoker. When Java calls
 * a listener that is a managed object, the runtime uses that getter to get a cached delegate to an
 * n_* method. That method converts the JNI handles to managed objects and calls the managed
 * method. When C# holds a Java-implemented listener, the invoker wraps it: its constructor checks
 * the type and keeps a global class reference, and each method looks up its Java method ID once
 * and calls it through JNIEnv.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace TwilioClient.Android
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.twilio.client']/interface[@name='ConnectionListener']"
	[Register ("com/twilio/client/ConnectionListener", "", "TwilioClient.Android.IConnectionListenerInvoker")]
	public interface IConnectionListener : IJavaObject {

		/// <summary>
		/// The descriptor "(Lcom/twilio/client/Connection;)V" means one Connection argument and a
		/// void return. The third string names the static handler-getter and the type and assembly
		/// that hold it, so renaming GetOnConnected_..._Handler breaks the binding.
		/// </summary>
		[Register ("onConnected", "(Lcom/twilio/client/Connection;)V", "GetOnConnected_Lcom_twilio_client_Connection_Handler:TwilioClient.Android.IConnectionListenerInvoker, TwilioClient.Android")]
		void OnConnected (global::TwilioClient.Android.IConnection connection);

		[Register ("onConnecting", "(Lcom/twilio/client/Connection;)V", "GetOnConnecting_Lcom_twilio_client_Connection_Handler:TwilioClient.Android.IConnectionListenerInvoker, TwilioClient.Android")]
		void OnConnecting (global::TwilioClient.Android.IConnection connection);

		[Register ("onDisconnected", "(Lcom/twilio/client/Connection;)V", "GetOnDisconnected_Lcom_twilio_client_Connection_Handler:TwilioClient.Android.IConnectionListenerInvoker, TwilioClient.Android")]
		void OnDisconnected (global::TwilioClient.Android.IConnection connection);

		/// <summary>
		/// Java overloads onDisconnected, and this signature adds an int and a String. The managed
		/// side therefore uses the separate name OnDisconnectedWithError while the Java name stays
		/// the same.
		/// </summary>
		[Register ("onDisconnected", "(Lcom/twilio/client/Connection;ILjava/lang/String;)V", "GetOnDisconnectedWithError_Lcom_twilio_client_Connection_ILjava_lang_String_Handler:TwilioClient.Android.IConnectionListenerInvoker, TwilioClient.Android")]
		void OnDisconnectedWithError (global::TwilioClient.Android.IConnection connection, int errorCode, string errorMessage);
	}

	/// <summary>
	/// DoNotGenerateAcw=true stops a Java callable wrapper class from being generated; this type
	/// only wraps Java objects that already implement the interface.
	/// </summary>
	[global::Android.Runtime.Register ("com/twilio/client/ConnectionListener", DoNotGenerateAcw=true)]
	internal class IConnectionListenerInvoker : global::Java.Lang.Object, global::TwilioClient.Android.IConnectionListener {

		/// <summary>
		/// Reference to the interface type itself, taken from _members and used by Validate; unlike
		/// class_ref it is not the class of any particular instance.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Global reference to the wrapped object's concrete Java class. It is set in the
		/// constructor and released in Dispose, and it is the class that every GetMethodID call
		/// searches.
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
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Returns the managed peer for the handle; transfer says whether the caller's reference is
		/// adopted.
		/// </summary>
		public static IConnectionListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IConnectionListener> (handle, transfer);
		}

		/// <summary>
		/// Runs inside the base-constructor call, so a handle whose object does not implement
		/// ConnectionListener throws InvalidCastException before any wrapper state is set up. The
		/// message carries the actual Java class name.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.twilio.client.ConnectionListener"));
			return handle;
		}

		/// <summary>
		/// Zeroing class_ref after the delete makes a second Dispose skip DeleteGlobalRef instead
		/// of releasing the same reference twice.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IConnectionListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass yields a local reference valid only in the current JNI frame. It is
			// promoted to a global one for later method lookups, and the local one is freed at
			// once.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Static cache, so every Java-to-managed onConnected call shares one delegate, which stays
		/// reachable while native code may call it.
		/// </summary>
		static Delegate cb_onConnected_Lcom_twilio_client_Connection_;
#pragma warning disable 0169
		/// <summary>
		/// Found through the connector string in the interface's Register attribute, and builds the
		/// delegate on first use. _JniMarshal_PPL_V matches the native shape: JNIEnv, the Java
		/// this, one object reference, void return.
		/// </summary>
		static Delegate GetOnConnected_Lcom_twilio_client_Connection_Handler ()
		{
			if (cb_onConnected_Lcom_twilio_client_Connection_ == null)
				cb_onConnected_Lcom_twilio_client_Connection_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnConnected_Lcom_twilio_client_Connection_);
			return cb_onConnected_Lcom_twilio_client_Connection_;
		}

		/// <summary>
		/// Entry point from Java: resolves the managed listener behind native__this and wraps the
		/// connection handle. DoNotTransfer leaves both references owned by the JNI call.
		/// </summary>
		static void n_OnConnected_Lcom_twilio_client_Connection_ (IntPtr jnienv, IntPtr native__this, IntPtr native_connection)
		{
			global::TwilioClient.Android.IConnectionListener __this = global::Java.Lang.Object.GetObject<global::TwilioClient.Android.IConnectionListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::TwilioClient.Android.IConnection connection = global::Java.Lang.Object.GetObject<global::TwilioClient.Android.IConnection> (native_connection, JniHandleOwnership.DoNotTransfer);
			__this.OnConnected (connection);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID cached per instance; IntPtr.Zero means it has not been looked up yet.
		/// </summary>
		IntPtr id_onConnected_Lcom_twilio_client_Connection_;
		public unsafe void OnConnected (global::TwilioClient.Android.IConnection connection)
		{
			if (id_onConnected_Lcom_twilio_client_Connection_ == IntPtr.Zero)
				id_onConnected_Lcom_twilio_client_Connection_ = JNIEnv.GetMethodID (class_ref, "onConnected", "(Lcom/twilio/client/Connection;)V");
			JValue* __args = stackalloc JValue [1];
			// A null connection is passed to Java as a null reference.
			__args [0] = new JValue (connection == null ? IntPtr.Zero : ((global::Java.Lang.Object) connection).Handle);
			// Calls Java on the wrapped object; the cast reaches Java.Lang.Object.Handle from the
			// interface-typed this.
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onConnected_Lcom_twilio_client_Connection_, __args);
		}

		static Delegate cb_onConnecting_Lcom_twilio_client_Connection_;
#pragma warning disable 0169
		/// <summary>
		/// Same pattern as the onConnected handler, for onConnecting.
		/// </summary>
		static Delegate GetOnConnecting_Lcom_twilio_client_Connection_Handler ()
		{
			if (cb_onConnecting_Lcom_twilio_client_Connection_ == null)
				cb_onConnecting_Lcom_twilio_client_Connection_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnConnecting_Lcom_twilio_client_Connection_);
			return cb_onConnecting_Lcom_twilio_client_Connection_;
		}

		static void n_OnConnecting_Lcom_twilio_client_Connection_ (IntPtr jnienv, IntPtr native__this, IntPtr native_connection)
		{
			global::TwilioClient.Android.IConnectionListener __this = global::Java.Lang.Object.GetObject<global::TwilioClient.Android.IConnectionListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::TwilioClient.Android.IConnection connection = global::Java.Lang.Object.GetObject<global::TwilioClient.Android.IConnection> (native_connection, JniHandleOwnership.DoNotTransfer);
			__this.OnConnecting (connection);
		}
#pragma warning restore 0169

		IntPtr id_onConnecting_Lcom_twilio_client_Connection_;
		/// <summary>
		/// Managed-to-Java call for onConnecting, with the same steps as OnConnected and its own
		/// cached method ID.
		/// </summary>
		public unsafe void OnConnecting (global::TwilioClient.Android.IConnection connection)
		{
			if (id_onConnecting_Lcom_twilio_client_Connection_ == IntPtr.Zero)
				id_onConnecting_Lcom_twilio_client_Connection_ = JNIEnv.GetMethodID (class_ref, "onConnecting", "(Lcom/twilio/client/Connection;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (connection == null ? IntPtr.Zero : ((global::Java.Lang.Object) connection).Handle);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onConnecting_Lcom_twilio_client_Connection_, __args);
		}

		static Delegate cb_onDisconnected_Lcom_twilio_client_Connection_;
#pragma warning disable 0169
		/// <summary>
		/// Handler for the one-argument onDisconnected overload; its delegate field is separate
		/// from the three-argument overload's.
		/// </summary>
		static Delegate GetOnDisconnected_Lcom_twilio_client_Connection_Handler ()
		{
			if (cb_onDisconnected_Lcom_twilio_client_Connection_ == null)
				cb_onDisconnected_Lcom_twilio_client_Connection_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnDisconnected_Lcom_twilio_client_Connection_);
			return cb_onDisconnected_Lcom_twilio_client_Connection_;
		}

		static void n_OnDisconnected_Lcom_twilio_client_Connection_ (IntPtr jnienv, IntPtr native__this, IntPtr native_connection)
		{
			global::TwilioClient.Android.IConnectionListener __this = global::Java.Lang.Object.GetObject<global::TwilioClient.Android.IConnectionListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::TwilioClient.Android.IConnection connection = global::Java.Lang.Object.GetObject<global::TwilioClient.Android.IConnection> (native_connection, JniHandleOwnership.DoNotTransfer);
			__this.OnDisconnected (connection);
		}
#pragma warning restore 0169

		IntPtr id_onDisconnected_Lcom_twilio_client_Connection_;
		public unsafe void OnDisconnected (global::TwilioClient.Android.IConnection connection)
		{
			if (id_onDisconnected_Lcom_twilio_client_Connection_ == IntPtr.Zero)
				id_onDisconnected_Lcom_twilio_client_Connection_ = JNIEnv.GetMethodID (class_ref, "onDisconnected", "(Lcom/twilio/client/Connection;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (connection == null ? IntPtr.Zero : ((global::Java.Lang.Object) connection).Handle);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onDisconnected_Lcom_twilio_client_Connection_, __args);
		}

		static Delegate cb_onDisconnected_Lcom_twilio_client_Connection_ILjava_lang_String_;
#pragma warning disable 0169
		static Delegate GetOnDisconnectedWithError_Lcom_twilio_client_Connection_ILjava_lang_String_Handler ()
		{
			if (cb_onDisconnected_Lcom_twilio_client_Connection_ILjava_lang_String_ == null)
				cb_onDisconnected_Lcom_twilio_client_Connection_ILjava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLIL_V) n_OnDisconnectedWithError_Lcom_twilio_client_Connection_ILjava_lang_String_);
			return cb_onDisconnected_Lcom_twilio_client_Connection_ILjava_lang_String_;
		}

		static void n_OnDisconnectedWithError_Lcom_twilio_client_Connection_ILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_connection, int errorCode, IntPtr native_errorMessage)
		{
			global::TwilioClient.Android.IConnectionListener __this = global::Java.Lang.Object.GetObject<global::TwilioClient.Android.IConnectionListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::TwilioClient.Android.IConnection connection = global::Java.Lang.Object.GetObject<global::TwilioClient.Android.IConnection> (native_connection, JniHandleOwnership.DoNotTransfer);
			// The Java string reference is converted to a managed string; with DoNotTransfer the
			// JNI frame keeps ownership of the reference.
			string errorMessage = JNIEnv.GetString (native_errorMessage, JniHandleOwnership.DoNotTransfer);
			__this.OnDisconnectedWithError (connection, errorCode, errorMessage);
		}
#pragma warning restore 0169

		IntPtr id_onDisconnected_Lcom_twilio_client_Connection_ILjava_lang_String_;
		public unsafe void OnDisconnectedWithError (global::TwilioClient.Android.IConnection connection, int errorCode, string errorMessage)
		{
			if (id_onDisconnected_Lcom_twilio_client_Connection_ILjava_lang_String_ == IntPtr.Zero)
				id_onDisconnected_Lcom_twilio_client_Connection_ILjava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onDisconnected", "(Lcom/twilio/client/Connection;ILjava/lang/String;)V");
			// NewString creates a local reference that must be freed; it is deleted after the call
			// returns.
			IntPtr native_errorMessage = JNIEnv.NewString (errorMessage);
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (connection == null ? IntPtr.Zero : ((global::Java.Lang.Object) connection).Handle);
			// errorCode is a primitive, so it is passed by value with no reference to free.
			__args [1] = new JValue (errorCode);
			__args [2] = new JValue (native_errorMessage);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onDisconnected_Lcom_twilio_client_Connection_ILjava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_errorMessage);
		}

		/// <summary>
		/// Binds the Java type name to this class, and supplies java_class_ref, JniPeerMembers and
		/// ThresholdType.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/client/ConnectionListener", typeof (IConnectionListenerInvoker));
	}
}
