/*
 * Gives managed code a concrete Device whose every member forwards to the wrapped Java Device
 * object over JNI. Each override looks up its Java method by name and JNI signature in the static
 * _members table and calls it through InvokeAbstract*, so the Java object's own implementation
 * runs. Managed arguments are first turned into JNI values: strings and dictionaries become local
 * references that are deleted after the call, and wrapper objects are kept reachable with
 * GC.KeepAlive until the call returns. Returned Java objects and strings come back as managed
 * values that take over the returned local reference.
 */
using System;
using System.Collections.Generic;
using Android.OS;
using Android.Runtime;
using Java.Interop;

namespace TwilioClient.Android
{
	[global::Android.Runtime.Register ("com/twilio/client/Device", DoNotGenerateAcw=true)]
	internal class DeviceInvoker : Device {
		/// <summary>
		/// Keyed to the Java Device class but registered with typeof(DeviceInvoker), so lookups
		/// resolve on the Java class while the reported managed peer type is this invoker.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/client/Device", typeof (DeviceInvoker));

		/// <summary>
		/// Only wraps an existing Java handle; transfer tells the base class how to treat ownership
		/// of that handle.
		/// </summary>
		public DeviceInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public override unsafe IDictionary<Device.Capability, global::Java.Lang.Object> Capabilities {
			[Register ("getCapabilities", "()Ljava/util/Map;", "GetGetCapabilitiesHandler")]
			get {
				const string __id = "getCapabilities.()Ljava/util/Map;";
				// The Java Map comes back as a local reference whose ownership passes to the
				// JavaDictionary, so it is not deleted here.
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				return JavaDictionary<Device.Capability, global::Java.Lang.Object>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public override unsafe string CapabilityToken {
			[Register ("getCapabilityToken", "()Ljava/lang/String;", "GetGetCapabilityTokenHandler")]
			get {
				const string __id = "getCapabilityToken.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				// GetString builds a managed string from the Java string and, with
				// TransferLocalRef, also releases the local reference.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public override unsafe bool DisconnectSoundEnabled {
			[Register ("isDisconnectSoundEnabled", "()Z", "GetIsDisconnectSoundEnabledHandler")]
			get {
				const string __id = "isDisconnectSoundEnabled.()Z";
				return _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, null);
			}
			[Register ("setDisconnectSoundEnabled", "(Z)V", "GetSetDisconnectSoundEnabled_ZHandler")]
			set {
				const string __id = "setDisconnectSoundEnabled.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The bool becomes a single JNI boolean argument in a one-slot stack buffer,
				// matching the (Z)V signature.
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			}
		}

		public override unsafe bool IncomingSoundEnabled {
			[Register ("isIncomingSoundEnabled", "()Z", "GetIsIncomingSoundEnabledHandler")]
			get {
				const string __id = "isIncomingSoundEnabled.()Z";
				return _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, null);
			}
			[Register ("setIncomingSoundEnabled", "(Z)V", "GetSetIncomingSoundEnabled_ZHandler")]
			set {
				const string __id = "setIncomingSoundEnabled.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			}
		}

		public override unsafe bool OutgoingSoundEnabled {
			[Register ("isOutgoingSoundEnabled", "()Z", "GetIsOutgoingSoundEnabledHandler")]
			get {
				const string __id = "isOutgoingSoundEnabled.()Z";
				return _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, null);
			}
			[Register ("setOutgoingSoundEnabled", "(Z)V", "GetSetOutgoingSoundEnabled_ZHandler")]
			set {
				const string __id = "setOutgoingSoundEnabled.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			}
		}

		[Register ("connect", "(Ljava/util/Map;Lcom/twilio/client/ConnectionListener;)Lcom/twilio/client/Connection;", "GetConnect_Ljava_util_Map_Lcom_twilio_client_ConnectionListener_Handler")]
		public override unsafe IConnection Connect (IDictionary<string, string> parameters, IConnectionListener connectionListener)
		{
			const string __id = "connect.(Ljava/util/Map;Lcom/twilio/client/ConnectionListener;)Lcom/twilio/client/Connection;";
			// Converts the managed dictionary into a Java Map local reference, which the finally
			// block deletes after the call.
			IntPtr native_parameters = JavaDictionary<string, string>.ToLocalJniHandle (parameters);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_parameters);
				// A null listener is passed as Java null; any other listener is cast to
				// Java.Lang.Object to reach its handle, so an implementation not derived from
				// Java.Lang.Object throws InvalidCastException here.
				__args [1] = new JniArgumentValue (connectionListener == null ? IntPtr.Zero : ((global::Java.Lang.Object) connectionListener).Handle);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<IConnection> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_parameters);
				// KeepAlive keeps the managed wrappers reachable until the Java call has returned,
				// so their handles are not released while Java still uses them.
				global::System.GC.KeepAlive (parameters);
				global::System.GC.KeepAlive (connectionListener);
			}
		}

		[Register ("disconnectAll", "()V", "GetDisconnectAllHandler")]
		public override unsafe void DisconnectAll ()
		{
			const string __id = "disconnectAll.()V";
			// Argument-free Java calls like this pass null instead of an argument buffer.
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
		}

		[Register ("getState", "()Lcom/twilio/client/Device$State;", "GetGetStateHandler")]
		public override unsafe Device.State GetState ()
		{
			const string __id = "getState.()Lcom/twilio/client/Device$State;";
			var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
			// The returned Java Device$State value is wrapped as a Device.State that takes over
			// the returned local reference.
			return global::Java.Lang.Object.GetObject<Device.State> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		[Register ("listen", "()V", "GetListenHandler")]
		public override unsafe void Listen ()
		{
			const string __id = "listen.()V";
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
		}

		[Register ("release", "()V", "GetReleaseHandler")]
		public override unsafe void Release ()
		{
			const string __id = "release.()V";
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
		}

		[Register ("setDeviceListener", "(Lcom/twilio/client/DeviceListener;)V", "GetSetDeviceListener_Lcom_twilio_client_DeviceListener_Handler")]
		public override unsafe void SetDeviceListener (IDeviceListener deviceListener)
		{
			const string __id = "setDeviceListener.(Lcom/twilio/client/DeviceListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Same null and cast handling as the listener in Connect.
				__args [0] = new JniArgumentValue (deviceListener == null ? IntPtr.Zero : ((global::Java.Lang.Object) deviceListener).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (deviceListener);
			}
		}

		[Register ("setIncomingIntent", "(Landroid/app/PendingIntent;)V", "GetSetIncomingIntent_Landroid_app_PendingIntent_Handler")]
		public override unsafe void SetIncomingIntent (global::Android.App.PendingIntent pendingIntent)
		{
			const string __id = "setIncomingIntent.(Landroid/app/PendingIntent;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null PendingIntent is passed as Java null; the KeepAlive below keeps the
				// wrapper reachable through the call.
				__args [0] = new JniArgumentValue (pendingIntent == null ? IntPtr.Zero : pendingIntent.Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (pendingIntent);
			}
		}

		[Register ("unlisten", "()V", "GetUnlistenHandler")]
		public override unsafe void Unlisten ()
		{
			const string __id = "unlisten.()V";
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
		}

		[Register ("updateCapabilityToken", "(Ljava/lang/String;)V", "GetUpdateCapabilityToken_Ljava_lang_String_Handler")]
		public override unsafe void UpdateCapabilityToken (string capabilityToken)
		{
			const string __id = "updateCapabilityToken.(Ljava/lang/String;)V";
			// Creates a Java string local reference for the token; the finally block deletes it
			// whether or not the Java call throws.
			IntPtr native_capabilityToken = JNIEnv.NewString (capabilityToken);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_capabilityToken);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_capabilityToken);
			}
		}

		[Register ("describeContents", "()I", "GetDescribeContentsHandler")]
		public override unsafe int DescribeContents ()
		{
			const string __id = "describeContents.()I";
			// Returns the Java object's Parcelable contents bitmask unchanged.
			return _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
		}

		[Register ("writeToParcel", "(Landroid/os/Parcel;I)V", "GetWriteToParcel_Landroid_os_Parcel_IHandler")]
		public override unsafe void WriteToParcel (Parcel dest, [GeneratedEnum] ParcelableWriteFlags flags)
		{
			const string __id = "writeToParcel.(Landroid/os/Parcel;I)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (dest == null ? IntPtr.Zero : dest.Handle);
				// Flags are sent as their int value because the Java signature
				// (Landroid/os/Parcel;I)V takes an int; a null dest becomes Java null.
				__args [1] = new JniArgumentValue ((int) flags);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (dest);
			}
		}
	}
}
