/*
 * Binds the Java Connection interface in both directions. On IConnection, each Register attribute
 * gives a member's Java name, its JNI signature and the static handler that builds a callback, so
 * Java can call a C# class that implements the interface. IConnectionInvoker goes the other way:
 * it wraps a Java object that implements Connection and forwards each member over JNI. In the
 * invoker, each method id is looked up once on the wrapped object's own class, kept in a
 * per-instance field, and reused on every later call. Each callback turns the Java "this" back
 * into an IConnection and calls the same member on it.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace TwilioClient.Android
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.twilio.client']/interface[@name='Connection']"
	[Register ("com/twilio/client/Connection", "", "TwilioClient.Android.IConnectionInvoker")]
	public interface IConnection : IJavaObject {

		/// <summary>
		/// "()Z" means no arguments and a boolean result. The third part is the handler method and
		/// the type and assembly where the runtime finds the callback for a C# implementer.
		/// </summary>
		bool IsIncoming {
			[Register ("isIncoming", "()Z", "GetIsIncomingHandler:TwilioClient.Android.IConnectionInvoker, TwilioClient.Android")] get;
		}

		/// <summary>
		/// The getter and setter map to two Java methods, isMuted and setMuted, each with its own
		/// handler.
		/// </summary>
		bool Muted {
			[Register ("isMuted", "()Z", "GetIsMutedHandler:TwilioClient.Android.IConnectionInvoker, TwilioClient.Android")] get;
			[Register ("setMuted", "(Z)V", "GetSetMuted_ZHandler:TwilioClient.Android.IConnectionInvoker, TwilioClient.Android")] set;
		}

		/// <summary>
		/// The Java method returns a java.util.Map, which is surfaced as a string-to-string
		/// dictionary.
		/// </summary>
		IDictionary<string, string> Parameters {
			[Register ("getParameters", "()Ljava/util/Map;", "GetGetParametersHandler:TwilioClient.Android.IConnectionInvoker, TwilioClient.Android")] get;
		}

		global::TwilioClient.Android.ConnectionState State {
			[Register ("getState", "()Lcom/twilio/client/Connection$State;", "GetGetStateHandler:TwilioClient.Android.IConnectionInvoker, TwilioClient.Android")] get;
		}

		[Register ("accept", "()V", "GetAcceptHandler:TwilioClient.Android.IConnectionInvoker, TwilioClient.Android")]
		void Accept ();

		[Register ("disconnect", "()V", "GetDisconnectHandler:TwilioClient.Android.IConnectionInvoker, TwilioClient.Android")]
		void Disconnect ();

		[Register ("ignore", "()V", "GetIgnoreHandler:TwilioClient.Android.IConnectionInvoker, TwilioClient.Android")]
		void Ignore ();

		[Register ("reject", "()V", "GetRejectHandler:TwilioClient.Android.IConnectionInvoker, TwilioClient.Android")]
		void Reject ();

		/// <summary>
		/// The signature "(Lcom/twilio/client/ConnectionListener;)V" means one ConnectionListener
		/// argument and no result.
		/// </summary>
		[Register ("setConnectionListener", "(Lcom/twilio/client/ConnectionListener;)V", "GetSetConnectionListener_Lcom_twilio_client_ConnectionListener_Handler:TwilioClient.Android.IConnectionInvoker, TwilioClient.Android")]
		void SetConnectionListener (global::TwilioClient.Android.IConnectionListener listener);
	}

	/// <summary>
	/// DoNotGenerateAcw means no Java class is generated for the invoker. It only wraps Java
	/// objects that already exist.
	/// </summary>
	[global::Android.Runtime.Register ("com/twilio/client/Connection", DoNotGenerateAcw=true)]
	internal class IConnectionInvoker : global::Java.Lang.Object, IConnection {

		/// <summary>
		/// Keyed by the interface's JNI name. java_class_ref is used only to check that a handle's
		/// object implements Connection.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/client/Connection", typeof (IConnectionInvoker));

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Global reference to the concrete Java class of the wrapped object, not to the interface.
		/// Every method id below is looked up on it, and Dispose frees it.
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
			// Reports the object's own class rather than the interface's.
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Turns a raw handle into an IConnection through the runtime's usual peer lookup.
		/// </summary>
		public static IConnection GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IConnection> (handle, transfer);
		}

		/// <summary>
		/// Runs inside the base constructor call, before any peer state is set. A handle whose
		/// object does not implement Connection throws InvalidCastException, naming the object's
		/// actual Java class.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.twilio.client.Connection"));
			return handle;
		}

		/// <summary>
		/// The class reference is deleted and then zeroed, so a second Dispose skips the deletion.
		/// The base then handles the object's own handle.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IConnectionInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that is valid only in the current native
			// frame. Promoting it to a global one keeps it for the invoker's whole life, and the
			// local reference is then released at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Static and built lazily, the first time the runtime asks for the handler while
		/// registering natives for a C# implementer. After that, the one delegate is shared.
		/// </summary>
		static Delegate cb_isIncoming;
#pragma warning disable 0169
		static Delegate GetIsIncomingHandler ()
		{
			if (cb_isIncoming == null)
				cb_isIncoming = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsIncoming);
			return cb_isIncoming;
		}

		/// <summary>
		/// Java calls this on a C# implementer. The handle belongs to Java's call frame, hence
		/// DoNotTransfer. The result is the managed object's own IsIncoming.
		/// </summary>
		static bool n_IsIncoming (IntPtr jnienv, IntPtr native__this)
		{
			global::TwilioClient.Android.IConnection __this = global::Java.Lang.Object.GetObject<global::TwilioClient.Android.IConnection> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsIncoming;
		}
#pragma warning restore 0169

		/// <summary>
		/// Zero means the id has not been looked up yet. The first read resolves it on class_ref,
		/// and later reads reuse it.
		/// </summary>
		IntPtr id_isIncoming;
		public unsafe bool IsIncoming {
			get {
				if (id_isIncoming == IntPtr.Zero)
					id_isIncoming = JNIEnv.GetMethodID (class_ref, "isIncoming", "()Z");
				// Calls isIncoming on the wrapped object's handle and returns the Java boolean as
				// a bool.
				return JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_isIncoming);
			}
		}

		static Delegate cb_isMuted;
#pragma warning disable 0169
		static Delegate GetIsMutedHandler ()
		{
			if (cb_isMuted == null)
				cb_isMuted = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsMuted);
			return cb_isMuted;
		}

		static bool n_IsMuted (IntPtr jnienv, IntPtr native__this)
		{
			global::TwilioClient.Android.IConnection __this = global::Java.Lang.Object.GetObject<global::TwilioClient.Android.IConnection> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Muted;
		}
#pragma warning restore 0169

		static Delegate cb_setMuted_Z;
#pragma warning disable 0169
		static Delegate GetSetMuted_ZHandler ()
		{
			if (cb_setMuted_Z == null)
				cb_setMuted_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetMuted_Z);
			return cb_setMuted_Z;
		}

		/// <summary>
		/// The value received from Java is passed straight to the managed implementer's setter.
		/// </summary>
		static void n_SetMuted_Z (IntPtr jnienv, IntPtr native__this, bool value)
		{
			global::TwilioClient.Android.IConnection __this = global::Java.Lang.Object.GetObject<global::TwilioClient.Android.IConnection> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Muted = value;
		}
#pragma warning restore 0169

		IntPtr id_isMuted;
		IntPtr id_setMuted_Z;
		public unsafe bool Muted {
			get {
				if (id_isMuted == IntPtr.Zero)
					id_isMuted = JNIEnv.GetMethodID (class_ref, "isMuted", "()Z");
				return JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_isMuted);
			}
			set {
				if (id_setMuted_Z == IntPtr.Zero)
					id_setMuted_Z = JNIEnv.GetMethodID (class_ref, "setMuted", "(Z)V");
				// One JValue on the stack holds the boolean argument. It lives until the method
				// returns, which is after the Java call has finished.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setMuted_Z, __args);
			}
		}

		static Delegate cb_getParameters;
#pragma warning disable 0169
		static Delegate GetGetParametersHandler ()
		{
			if (cb_getParameters == null)
				cb_getParameters = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetParameters);
			return cb_getParameters;
		}

		static IntPtr n_GetParameters (IntPtr jnienv, IntPtr native__this)
		{
			global::TwilioClient.Android.IConnection __this = global::Java.Lang.Object.GetObject<global::TwilioClient.Android.IConnection> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Builds a Java map from the implementer's dictionary and returns a local reference
			// for the Java caller.
			return JavaDictionary<string, string>.ToLocalJniHandle (__this.Parameters);
		}
#pragma warning restore 0169

		IntPtr id_getParameters;
		public unsafe IDictionary<string, string> Parameters {
			get {
				if (id_getParameters == IntPtr.Zero)
					id_getParameters = JNIEnv.GetMethodID (class_ref, "getParameters", "()Ljava/util/Map;");
				// CallObjectMethod returns a local reference. FromJniHandle with TransferLocalRef
				// takes that reference and wraps the returned Java map as the dictionary.
				return JavaDictionary<string, string>.FromJniHandle (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getParameters), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getState;
#pragma warning disable 0169
		static Delegate GetGetStateHandler ()
		{
			if (cb_getState == null)
				cb_getState = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetState);
			return cb_getState;
		}

		static IntPtr n_GetState (IntPtr jnienv, IntPtr native__this)
		{
			global::TwilioClient.Android.IConnection __this = global::Java.Lang.Object.GetObject<global::TwilioClient.Android.IConnection> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Hands Java a new local reference to the Java object behind the managed state value.
			return JNIEnv.ToLocalJniHandle (__this.State);
		}
#pragma warning restore 0169

		IntPtr id_getState;
		public unsafe global::TwilioClient.Android.ConnectionState State {
			get {
				if (id_getState == IntPtr.Zero)
					id_getState = JNIEnv.GetMethodID (class_ref, "getState", "()Lcom/twilio/client/Connection$State;");
				// Wraps the returned Java state object as a ConnectionState peer and takes over
				// its local reference.
				return global::Java.Lang.Object.GetObject<global::TwilioClient.Android.ConnectionState> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getState), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_accept;
#pragma warning disable 0169
		static Delegate GetAcceptHandler ()
		{
			if (cb_accept == null)
				cb_accept = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Accept);
			return cb_accept;
		}

		static void n_Accept (IntPtr jnienv, IntPtr native__this)
		{
			global::TwilioClient.Android.IConnection __this = global::Java.Lang.Object.GetObject<global::TwilioClient.Android.IConnection> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Accept ();
		}
#pragma warning restore 0169

		IntPtr id_accept;
		public unsafe void Accept ()
		{
			if (id_accept == IntPtr.Zero)
				id_accept = JNIEnv.GetMethodID (class_ref, "accept", "()V");
			// Same pattern as IsIncoming: the id is resolved once, then a call with no arguments
			// and no result.
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_accept);
		}

		static Delegate cb_disconnect;
#pragma warning disable 0169
		static Delegate GetDisconnectHandler ()
		{
			if (cb_disconnect == null)
				cb_disconnect = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Disconnect);
			return cb_disconnect;
		}

		static void n_Disconnect (IntPtr jnienv, IntPtr native__this)
		{
			global::TwilioClient.Android.IConnection __this = global::Java.Lang.Object.GetObject<global::TwilioClient.Android.IConnection> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Disconnect ();
		}
#pragma warning restore 0169

		IntPtr id_disconnect;
		public unsafe void Disconnect ()
		{
			if (id_disconnect == IntPtr.Zero)
				id_disconnect = JNIEnv.GetMethodID (class_ref, "disconnect", "()V");
			// Calls disconnect on the wrapped Java object, using the cached id.
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_disconnect);
		}

		static Delegate cb_ignore;
#pragma warning disable 0169
		static Delegate GetIgnoreHandler ()
		{
			if (cb_ignore == null)
				cb_ignore = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Ignore);
			return cb_ignore;
		}

		static void n_Ignore (IntPtr jnienv, IntPtr native__this)
		{
			global::TwilioClient.Android.IConnection __this = global::Java.Lang.Object.GetObject<global::TwilioClient.Android.IConnection> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Ignore ();
		}
#pragma warning restore 0169

		IntPtr id_ignore;
		public unsafe void Ignore ()
		{
			if (id_ignore == IntPtr.Zero)
				id_ignore = JNIEnv.GetMethodID (class_ref, "ignore", "()V");
			// Calls ignore on the wrapped Java object, using the cached id.
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_ignore);
		}

		static Delegate cb_reject;
#pragma warning disable 0169
		static Delegate GetRejectHandler ()
		{
			if (cb_reject == null)
				cb_reject = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Reject);
			return cb_reject;
		}

		static void n_Reject (IntPtr jnienv, IntPtr native__this)
		{
			global::TwilioClient.Android.IConnection __this = global::Java.Lang.Object.GetObject<global::TwilioClient.Android.IConnection> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Reject ();
		}
#pragma warning restore 0169

		IntPtr id_reject;
		public unsafe void Reject ()
		{
			if (id_reject == IntPtr.Zero)
				id_reject = JNIEnv.GetMethodID (class_ref, "reject", "()V");
			// Calls reject on the wrapped Java object, using the cached id.
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_reject);
		}

		static Delegate cb_setConnectionListener_Lcom_twilio_client_ConnectionListener_;
#pragma warning disable 0169
		static Delegate GetSetConnectionListener_Lcom_twilio_client_ConnectionListener_Handler ()
		{
			if (cb_setConnectionListener_Lcom_twilio_client_ConnectionListener_ == null)
				cb_setConnectionListener_Lcom_twilio_client_ConnectionListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetConnectionListener_Lcom_twilio_client_ConnectionListener_);
			return cb_setConnectionListener_Lcom_twilio_client_ConnectionListener_;
		}

		static void n_SetConnectionListener_Lcom_twilio_client_ConnectionListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			global::TwilioClient.Android.IConnection __this = global::Java.Lang.Object.GetObject<global::TwilioClient.Android.IConnection> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The listener handle belongs to the Java caller, so it is wrapped without taking
			// ownership before it is handed to the implementer.
			global::TwilioClient.Android.IConnectionListener listener = global::Java.Lang.Object.GetObject<global::TwilioClient.Android.IConnectionListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			__this.SetConnectionListener (listener);
		}
#pragma warning restore 0169

		IntPtr id_setConnectionListener_Lcom_twilio_client_ConnectionListener_;
		public unsafe void SetConnectionListener (global::TwilioClient.Android.IConnectionListener listener)
		{
			if (id_setConnectionListener_Lcom_twilio_client_ConnectionListener_ == IntPtr.Zero)
				id_setConnectionListener_Lcom_twilio_client_ConnectionListener_ = JNIEnv.GetMethodID (class_ref, "setConnectionListener", "(Lcom/twilio/client/ConnectionListener;)V");
			JValue* __args = stackalloc JValue [1];
			// A null listener is passed as a zero handle, which Java sees as null. Any other
			// listener is cast to Java.Lang.Object for its handle, so a listener that is not a
			// Java-backed object makes the cast throw.
			__args [0] = new JValue (listener == null ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setConnectionListener_Lcom_twilio_client_ConnectionListener_, __args);
		}
	}
}
