/*
 * Exposes the Java Connection$State enum to managed code through JNI. Every member resolves its
 * Java field or method through the single static _members table. Each constant getter reads its
 * static field afresh on every access and wraps the result as a ConnectionState. ValueOf and
 * Values call the enum's static Java methods the same way.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Java.Lang;

namespace TwilioClient.Android
{
	[global::Android.Runtime.Register ("com/twilio/client/Connection$State", DoNotGenerateAcw=true)]
	public sealed class ConnectionState : global::Java.Lang.Enum {
		/// <summary>
		/// Shared JNI lookup table for every field read, method call and threshold property below,
		/// so its class name must match the Register attribute.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/client/Connection$State", typeof (ConnectionState));

		[global::Android.Runtime.Register ("CONNECTED")]
		public new static global::TwilioClient.Android.ConnectionState Connected {
			get {
				// The key is the field name plus its JNI type descriptor; TransferLocalRef hands
				// the returned local reference to the wrapper, so it is not deleted here.
				return global::Java.Lang.Object.GetObject<global::TwilioClient.Android.ConnectionState> (_members.StaticFields.GetObjectValue ("CONNECTED.Lcom/twilio/client/Connection$State;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("CONNECTING")]
		public new static global::TwilioClient.Android.ConnectionState Connecting {
			get {
				return global::Java.Lang.Object.GetObject<global::TwilioClient.Android.ConnectionState> (_members.StaticFields.GetObjectValue ("CONNECTING.Lcom/twilio/client/Connection$State;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("DISCONNECTED")]
		public new static global::TwilioClient.Android.ConnectionState Disconnected {
			get {
				return global::Java.Lang.Object.GetObject<global::TwilioClient.Android.ConnectionState> (_members.StaticFields.GetObjectValue ("DISCONNECTED.Lcom/twilio/client/Connection$State;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("PENDING")]
		public new static global::TwilioClient.Android.ConnectionState Pending {
			get {
				return global::Java.Lang.Object.GetObject<global::TwilioClient.Android.ConnectionState> (_members.StaticFields.GetObjectValue ("PENDING.Lcom/twilio/client/Connection$State;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		internal static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		/// <summary>
		/// Wraps an existing Java reference; transfer tells the base class how to treat ownership
		/// of javaReference.
		/// </summary>
		internal ConnectionState (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/twilio/client/Connection$State;", "")]
		public static unsafe global::TwilioClient.Android.ConnectionState ValueOf (string p0)
		{
			// Creates a Java string local reference from p0; the finally block deletes it even
			// when the Java call throws, for instance for a name that matches no constant.
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/twilio/client/Connection$State;", __args);
				return global::Java.Lang.Object.GetObject<global::TwilioClient.Android.ConnectionState> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		[global::Android.Runtime.Register ("values", "()[Lcom/twilio/client/Connection$State;", "")]
		public static unsafe global::TwilioClient.Android.ConnectionState[] Values ()
		{
			const string __id = "values.()[Lcom/twilio/client/Connection$State;";
			// values() takes no arguments, so no argument buffer is passed; JNIEnv.GetArray turns
			// the returned Java array into a managed array of wrapped constants.
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			return (global::TwilioClient.Android.ConnectionState[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::TwilioClient.Android.ConnectionState));
		}
	}
}
