/*
 * Binds the Java class in/dormetra/cube/views/ptr/PtrUIHandlerHook to a managed peer type. A
 * single static JniPeerMembers entry ties the Java class name to this type and supplies the class
 * handle, threshold class and threshold type. The constructor wraps a Java reference that already
 * exists, taking ownership as its JniHandleOwnership argument says.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IN.Dormetra.Cube.Views.Ptr {

	// Metadata.xml XPath class reference: path="/api/package[@name='in.dormetra.cube.views.ptr']/class[@name='PtrUIHandlerHook']"
	[global::Android.Runtime.Register ("in/dormetra/cube/views/ptr/PtrUIHandlerHook", DoNotGenerateAcw=true)]
	public partial class PtrUIHandlerHook : global::Java.Lang.Object {

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Created once for the type; the Java class name must match exactly, or the JNI lookup
		/// fails.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("in/dormetra/cube/views/ptr/PtrUIHandlerHook", typeof (PtrUIHandlerHook));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// ThresholdClass and ThresholdType give the base binding machinery this class's JNI
			// handle and managed type.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when the runtime passes an existing Java object to managed code.
		/// </summary>
		protected PtrUIHandlerHook (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
