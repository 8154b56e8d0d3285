/*
 * Binds the Java class in/dormetra/cube/views/ptr/indicator/PtrIndicator to a managed peer type.
 * One static JniPeerMembers entry ties the Java class name to this type, and the class handle, the
 * threshold class and the threshold type are all read from it. The constructor wraps a Java
 * reference that already exists, and its JniHandleOwnership argument says whether this object
 * takes over that reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IN.Dormetra.Cube.Views.Ptr.Indicator {

	// Metadata.xml XPath class reference: path="/api/package[@name='in.dormetra.cube.views.ptr.indicator']/class[@name='PtrIndicator']"
	[global::Android.Runtime.Register ("in/dormetra/cube/views/ptr/indicator/PtrIndicator", DoNotGenerateAcw=true)]
	public partial class PtrIndicator : global::Java.Lang.Object {

		/// <summary>
		/// The JNI handle of the Java class, read from the peer-type entry in _members.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Built once per type and shared by every instance; the string must match the Java class
		/// name exactly, or the class lookup fails.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("in/dormetra/cube/views/ptr/indicator/PtrIndicator", typeof (PtrIndicator));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType give the base binding machinery this class's JNI handle
		/// and managed type.
		/// </summary>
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

		protected PtrIndicator (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
