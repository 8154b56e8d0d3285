/*
 * Exposes the Java Device class to C# as an abstract managed peer. An instance wraps an existing
 * Java object passed in by handle, and every token, sound, listener and connection member is
 * abstract. The nested Capability and State types are peers of Java enums. State asks Java for its
 * constant's static field on each read, so no managed copy is kept. Each of the three types has
 * its own JniPeerMembers table keyed by its JNI class name. Its class handle, peer members,
 * threshold class and threshold type are all read from that table, so each name string must match
 * the Java class exactly.
 */
using System;
using System.Collections.Generic;
using Android.OS;
using Android.Runtime;
using Java.Interop;

namespace TwilioClient.Android
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.twilio.client']/class[@name='Device']"
	[global::Android.Runtime.Register ("com/twilio/client/Device", DoNotGenerateAcw=true)]
	public abstract class Device : global::Java.Lang.Object, global::Android.OS.IParcelable {

		// Metadata.xml XPath class reference: path="/api/package[@name='com.twilio.client']/class[@name='Device.Capability']"
		[global::Android.Runtime.Register ("com/twilio/client/Device$Capability", DoNotGenerateAcw=true)]
		public sealed class Capability : global::Java.Lang.Enum {
			/// <summary>
			/// The '$' form is the JNI name of a Java nested class. A name that does not match
			/// makes lookups through this table fail when they are first used.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/client/Device$Capability", typeof (Capability));

			/// <summary>
			/// The Java class handle of the enum, internal so that other binding code in this
			/// assembly can look up members on it.
			/// </summary>
			internal static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

			/// <summary>
			/// Both threshold members report this nested type's own Java class and managed type,
			/// taken from _members like the rest.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType => _members.ManagedPeerType;

			/// <summary>
			/// Used by the runtime to wrap an existing Java enum constant. transfer says whether
			/// this peer takes over the JNI reference it is given.
			/// </summary>
			internal Capability (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.twilio.client']/class[@name='Device.State']"
		[global::Android.Runtime.Register ("com/twilio/client/Device$State", DoNotGenerateAcw=true)]
		public sealed class State : global::Java.Lang.Enum {
			/// <summary>
			/// Its own table, separate from Capability's and Device's, keyed by the State class's
			/// JNI name.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/client/Device$State", typeof (State));

			[global::Android.Runtime.Register ("BUSY")]
			public static global::TwilioClient.Android.Device.State Busy {
				// Each read calls into Java for the static field and wraps the result.
				// TransferLocalRef hands the new local reference to the wrapper, so the getter
				// does not keep its own. The string is the field name, a dot, and the field's JNI
				// type signature.
				get { return global::Java.Lang.Object.GetObject<global::TwilioClient.Android.Device.State> (_members.StaticFields.GetObjectValue ("BUSY.Lcom/twilio/client/Device$State;").Handle, JniHandleOwnership.TransferLocalRef); }
			}

			[global::Android.Runtime.Register ("OFFLINE")]
			public static global::TwilioClient.Android.Device.State Offline {
				// Same lookup as Busy, for the OFFLINE field. The name and signature parts of the
				// string must stay in step with the Java class.
				get { return global::Java.Lang.Object.GetObject<global::TwilioClient.Android.Device.State> (_members.StaticFields.GetObjectValue ("OFFLINE.Lcom/twilio/client/Device$State;").Handle, JniHandleOwnership.TransferLocalRef); }
			}

			[global::Android.Runtime.Register ("PENDING")]
			public static global::TwilioClient.Android.Device.State Pending {
				// Same lookup as Busy, for PENDING.
				get { return global::Java.Lang.Object.GetObject<global::TwilioClient.Android.Device.State> (_members.StaticFields.GetObjectValue ("PENDING.Lcom/twilio/client/Device$State;").Handle, JniHandleOwnership.TransferLocalRef); }
			}

			[global::Android.Runtime.Register ("READY")]
			public static global::TwilioClient.Android.Device.State Ready {
				// Same lookup as Busy, for READY.
				get { return global::Java.Lang.Object.GetObject<global::TwilioClient.Android.Device.State> (_members.StaticFields.GetObjectValue ("READY.Lcom/twilio/client/Device$State;").Handle, JniHandleOwnership.TransferLocalRef); }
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

			internal State (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}
		}

		/// <summary>
		/// The new modifier hides the inherited member of the same name. Code in this assembly that
		/// reads Device.class_ref therefore gets the Device Java class, not a base class's.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// A static initializer runs before the type is first used. class_ref above is a property
		/// that reads this field when called, so declaring it first does no harm.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/client/Device", typeof (Device));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Protected, so only subclasses create a Device, always around an existing Java handle.
		/// transfer decides who owns that reference.
		/// </summary>
		protected Device (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// The Java members are abstract; DeviceInvoker calls them over JNI.
		public abstract IDictionary<Device.Capability, global::Java.Lang.Object> Capabilities { get; }

		public abstract string CapabilityToken { get; }

		public abstract bool DisconnectSoundEnabled { get; set; }

		public abstract bool IncomingSoundEnabled { get; set; }

		public abstract bool OutgoingSoundEnabled { get; set; }

		public abstract IConnection Connect (IDictionary<string, string> parameters, IConnectionListener connectionListener);

		public abstract void DisconnectAll ();

		/// <summary>
		/// The result has type Device.State, whose bound constants are the four static properties
		/// of State above.
		/// </summary>
		public abstract Device.State GetState ();

		public abstract void Listen ();

		public abstract void Release ();

		public abstract void SetDeviceListener (IDeviceListener deviceListener);

		public abstract void SetIncomingIntent (global::Android.App.PendingIntent pendingIntent);

		public abstract void Unlisten ();

		public abstract void UpdateCapabilityToken (string capabilityToken);

		/// <summary>
		/// DescribeContents and WriteToParcel fulfil the IParcelable interface that Device
		/// declares.
		/// </summary>
		public abstract int DescribeContents ();

		/// <summary>
		/// GeneratedEnum marks flags as an enum the runtime converts from the Java int it receives.
		/// </summary>
		public abstract void WriteToParcel (Parcel dest, [GeneratedEnum] ParcelableWriteFlags flags);
	}
}
