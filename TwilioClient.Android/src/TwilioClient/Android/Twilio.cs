/*
 * Gives C# access to the static API of the Java class com.twilio.client.Twilio. IsInitialized,
 * Initialize, CreateDevice and Shutdown each call the Java method of the same name through
 * _members.StaticMethods, keyed by a "name.descriptor" string. Managed arguments become JNI
 * references for the call and, where the method created them, are freed afterwards; GC.KeepAlive
 * holds listener and context objects until the call returns. The nested IInitListener is the
 * listener type Initialize takes. Its invoker works like the connection-listener invoker: n_*
 * handlers carry Java calls to managed implementations, and the invoker's methods carry managed
 * calls to Java-implemented listeners.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace TwilioClient.Android
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.twilio.client']/class[@name='Twilio']"
	[global::Android.Runtime.Register ("com/twilio/client/Twilio", DoNotGenerateAcw=true)]
	public class Twilio : global::Java.Lang.Object {

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.twilio.client']/interface[@name='Twilio.InitListener']"
		[Register ("com/twilio/client/Twilio$InitListener", "", "TwilioClient.Android.Twilio/IInitListenerInvoker")]
		public interface IInitListener : IJavaObject {

			/// <summary>
			/// Descriptor "(Ljava/lang/Exception;)V": one Exception argument, void return.
			/// </summary>
			[Register ("onError", "(Ljava/lang/Exception;)V", "GetOnError_Ljava_lang_Exception_Handler:TwilioClient.Android.Twilio/IInitListenerInvoker, TwilioClient.Android")]
			void OnError (global::Java.Lang.Exception p0);

			/// <summary>
			/// "()V" takes no arguments, so its handler uses _JniMarshal_PP_V, with only JNIEnv and
			/// the Java this.
			/// </summary>
			[Register ("onInitialized", "()V", "GetOnInitializedHandler:TwilioClient.Android.Twilio/IInitListenerInvoker, TwilioClient.Android")]
			void OnInitialized ();
		}

		/// <summary>
		/// Wraps a Java object implementing Twilio$InitListener; the $ is the JNI spelling of a
		/// nested Java type.
		/// </summary>
		[global::Android.Runtime.Register ("com/twilio/client/Twilio$InitListener", DoNotGenerateAcw=true)]
		internal class IInitListenerInvoker : global::Java.Lang.Object, IInitListener {

			/// <summary>
			/// Source of java_class_ref, JniPeerMembers and ThresholdType for this invoker.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/client/Twilio$InitListener", typeof (IInitListenerInvoker));

			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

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

			public static IInitListener GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<IInitListener> (handle, transfer);
			}

			static IntPtr Validate (IntPtr handle)
			{
				// Rejects handles that are not InitListener instances before the base constructor
				// takes the reference.
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.twilio.client.Twilio.InitListener"));
				return handle;
			}

			protected override void Dispose (bool disposing)
			{
				// Zeroing after the delete keeps a repeated Dispose from freeing the global
				// reference twice.
				if (class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (class_ref);
				class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			public IInitListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// The local class reference is promoted to global for later GetMethodID calls,
				// then the local one is freed.
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			static Delegate cb_onError_Ljava_lang_Exception_;
#pragma warning disable 0169
			static Delegate GetOnError_Ljava_lang_Exception_Handler ()
			{
				// The delegate is built once and kept in a static field for every Java onError
				// call.
				if (cb_onError_Ljava_lang_Exception_ == null)
					cb_onError_Ljava_lang_Exception_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnError_Ljava_lang_Exception_);
				return cb_onError_Ljava_lang_Exception_;
			}

			static void n_OnError_Ljava_lang_Exception_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::TwilioClient.Android.Twilio.IInitListener __this = global::Java.Lang.Object.GetObject<global::TwilioClient.Android.Twilio.IInitListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The Java exception is wrapped as a Java.Lang.Exception without taking ownership
				// of its reference.
				global::Java.Lang.Exception p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Exception> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.OnError (p0);
			}
#pragma warning restore 0169

			IntPtr id_onError_Ljava_lang_Exception_;
			public unsafe void OnError (global::Java.Lang.Exception p0)
			{
				if (id_onError_Ljava_lang_Exception_ == IntPtr.Zero)
					id_onError_Ljava_lang_Exception_ = JNIEnv.GetMethodID (class_ref, "onError", "(Ljava/lang/Exception;)V");
				JValue* __args = stackalloc JValue [1];
				// Handle is read through Throwable, the Java base that Java.Lang.Exception derives
				// from; null becomes a null JNI reference.
				__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Throwable) p0).Handle);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onError_Ljava_lang_Exception_, __args);
			}

			static Delegate cb_onInitialized;
#pragma warning disable 0169
			static Delegate GetOnInitializedHandler ()
			{
				if (cb_onInitialized == null)
					cb_onInitialized = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnInitialized);
				return cb_onInitialized;
			}

			static void n_OnInitialized (IntPtr jnienv, IntPtr native__this)
			{
				// No arguments to convert: only the listener behind native__this is resolved.
				global::TwilioClient.Android.Twilio.IInitListener __this = global::Java.Lang.Object.GetObject<global::TwilioClient.Android.Twilio.IInitListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.OnInitialized ();
			}
#pragma warning restore 0169

			IntPtr id_onInitialized;
			public unsafe void OnInitialized ()
			{
				if (id_onInitialized == IntPtr.Zero)
					id_onInitialized = JNIEnv.GetMethodID (class_ref, "onInitialized", "()V");
				// No argument array is passed, matching the "()V" descriptor.
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onInitialized);
			}
		}

		/// <summary>
		/// new hides the inherited class_ref; this one comes from _members and is the Twilio class
		/// itself.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/client/Twilio", typeof (Twilio));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Unlike in the invokers, the threshold class here is the bound Java class, not the
			// runtime class of an instance.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Protected and reference-based: the runtime uses it to wrap an existing Java object, and
		/// no public constructor is offered.
		/// </summary>
		protected Twilio (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.client']/class[@name='Twilio']/method[@name='isInitialized' and count(parameter)=0]"
		public static unsafe bool IsInitialized {
			[Register ("isInitialized", "()Z", "")]
			get {
				// The key is the Java name and JNI descriptor joined by a dot; Z marks a boolean
				// return.
				const string __id = "isInitialized.()Z";
				// null because the method takes no arguments.
				return _members.StaticMethods.InvokeBooleanMethod (__id, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.client']/class[@name='Twilio']/method[@name='createDevice' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.twilio.client.DeviceListener']]"
		[Register ("createDevice", "(Ljava/lang/String;Lcom/twilio/client/DeviceListener;)Lcom/twilio/client/Device;", "")]
		public static unsafe global::TwilioClient.Android.Device CreateDevice (string p0, global::TwilioClient.Android.IDeviceListener p1)
		{
			const string __id = "createDevice.(Ljava/lang/String;Lcom/twilio/client/DeviceListener;)Lcom/twilio/client/Device;";
			// p0 becomes a local Java string reference, freed in the finally block whether or not
			// the call throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				// A null listener is passed as a null JNI reference.
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// TransferLocalRef hands the returned local reference to the Device wrapper, so it
				// is not freed here.
				return global::Java.Lang.Object.GetObject<global::TwilioClient.Android.Device> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				// Keeps p1 reachable until the Java call is done, so garbage collection cannot
				// invalidate its handle during the call.
				global::System.GC.KeepAlive (p1);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.client']/class[@name='Twilio']/method[@name='initialize' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.twilio.client.Twilio.InitListener']]"
		[Register ("initialize", "(Landroid/content/Context;Lcom/twilio/client/Twilio$InitListener;)V", "")]
		public static unsafe void Initialize (global::Android.Content.Context p0, global::TwilioClient.Android.Twilio.IInitListener p1)
		{
			const string __id = "initialize.(Landroid/content/Context;Lcom/twilio/client/Twilio$InitListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// Context and listener are passed as their existing handles; nothing new is
				// created, so only KeepAlive runs in finally.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
				global::System.GC.KeepAlive (p1);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.client']/class[@name='Twilio']/method[@name='shutdown' and count(parameter)=0]"
		[Register ("shutdown", "()V", "")]
		public static unsafe void Shutdown ()
		{
			const string __id = "shutdown.()V";
			// Takes no arguments, so null is passed for the argument array.
			_members.StaticMethods.InvokeVoidMethod (__id, null);
		}
	}
}
