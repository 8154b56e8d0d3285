/*
 * Exposes the Java PresenceEvent class to managed code, with a constructor taking a string and a
 * boolean and two read-only properties, IsAvailable and Name. The property getters call the Java
 * methods through _members with virtual dispatch. The static n_ methods and their cached delegates
 * let Java calls of isAvailable and getName reach overrides in a managed subclass. Every JNI
 * lookup goes through the static _members table built for the PresenceEvent Java class.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace TwilioClient.Android
{
	[global::Android.Runtime.Register ("com/twilio/client/PresenceEvent", DoNotGenerateAcw=true)]
	public class PresenceEvent : global::Java.Lang.Object {
		// Metadata.xml XPath class reference: path="/api/package[@name='com.twilio.client']/class[@name='PresenceEvent']"
		internal static new IntPtr class_ref {
			// Hides the inherited class_ref with the PresenceEvent class reference held by
			// _members.
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			// Unlike the listener invoker, the threshold class is the fixed PresenceEvent class,
			// not the runtime class of the instance.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when wrapping an existing Java object; transfer states who owns javaReference.
		/// </summary>
		protected PresenceEvent (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.twilio.client']/class[@name='PresenceEvent']/constructor[@name='PresenceEvent' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='boolean']]"
		[Register (".ctor", "(Ljava/lang/String;Z)V", "")]
		public unsafe PresenceEvent (string p0, bool p1)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a handle is already attached, the Java object already exists for this instance
			// and nothing more is created.
			if (Handle != IntPtr.Zero)
				return;

			// The managed string becomes a Java string local reference, deleted in finally whether
			// construction succeeds or throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				var __args = stackalloc Java.Interop.JniArgumentValue [2];
				__args [0] = new Java.Interop.JniArgumentValue (native_p0);
				__args [1] = new Java.Interop.JniArgumentValue (p1);
				// Passing the runtime type lets a managed subclass create an instance of its own
				// Java class rather than PresenceEvent itself.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Z)V", ((object) this).GetType (), __args);
				// The handle is attached before FinishCreateInstance runs the Java constructor,
				// and this object takes over the local reference.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Z)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static Delegate cb_isAvailable;
#pragma warning disable 0169
		/// <summary>
		/// Delegate for the isAvailable connector named in the Register attribute, created once and
		/// reused.
		/// </summary>
		static Delegate GetIsAvailableHandler ()
		{
			if (cb_isAvailable == null)
				cb_isAvailable = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsAvailable);
			return cb_isAvailable;
		}

		/// <summary>
		/// A Java call of isAvailable on a managed subclass ends here and reads the managed
		/// property, so any override takes effect.
		/// </summary>
		static bool n_IsAvailable (IntPtr jnienv, IntPtr native__this)
		{
			global::TwilioClient.Android.PresenceEvent __this = global::Java.Lang.Object.GetObject<global::TwilioClient.Android.PresenceEvent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsAvailable;
		}
#pragma warning restore 0169

		public virtual unsafe bool IsAvailable {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.client']/class[@name='PresenceEvent']/method[@name='isAvailable' and count(parameter)=0]"
			[Register ("isAvailable", "()Z", "GetIsAvailableHandler")]
			get {
				const string __id = "isAvailable.()Z";
				// Virtual invocation dispatches to the object's actual Java class; null means the
				// method takes no arguments.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
		}

		static Delegate cb_getName;
#pragma warning disable 0169
		static Delegate GetGetNameHandler ()
		{
			if (cb_getName == null)
				cb_getName = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetName);
			return cb_getName;
		}

		/// <summary>
		/// Returns a new Java string local reference built from the managed Name, which the JNI
		/// caller receives.
		/// </summary>
		static IntPtr n_GetName (IntPtr jnienv, IntPtr native__this)
		{
			global::TwilioClient.Android.PresenceEvent __this = global::Java.Lang.Object.GetObject<global::TwilioClient.Android.PresenceEvent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Name);
		}
#pragma warning restore 0169

		public virtual unsafe string Name {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.client']/class[@name='PresenceEvent']/method[@name='getName' and count(parameter)=0]"
			[Register ("getName", "()Ljava/lang/String;", "GetGetNameHandler")]
			get {
				const string __id = "getName.()Ljava/lang/String;";
				// The returned local reference is converted to a managed string and freed through
				// TransferLocalRef.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Maps the Java class name to this type; every member lookup above goes through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/client/PresenceEvent", typeof (PresenceEvent));
	}
}
