/*
 * Binds the Java layout class in/dormetra/cube/views/ptr/PtrClassicFrameLayout as a managed
 * subclass of the PtrFrameLayout binding. Each public constructor follows the same order of steps.
 * It first returns if a Java object is already bound. Otherwise it packs its arguments as JNI
 * values and starts creating the instance for the given JNI signature. It then binds the returned
 * handle to this object and finishes the creation. At the end it keeps the reference arguments
 * alive until the JNI calls have used them. The protected constructor wraps a Java reference that
 * already exists.
 */
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Java.Interop;

namespace IN.Dormetra.Cube.Views.Ptr {

	// Metadata.xml XPath class reference: path="/api/package[@name='in.dormetra.cube.views.ptr']/class[@name='PtrClassicFrameLayout']"
	[global::Android.Runtime.Register ("in/dormetra/cube/views/ptr/PtrClassicFrameLayout", DoNotGenerateAcw=true)]
	public partial class PtrClassicFrameLayout : global::IN.Dormetra.Cube.Views.Ptr.PtrFrameLayout {

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// The JNI class name here must match the Java class, because every constructor call below
		/// is resolved through this entry.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("in/dormetra/cube/views/ptr/PtrClassicFrameLayout", typeof (PtrClassicFrameLayout));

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
		/// Used when the runtime hands managed code an existing Java object, so no new Java
		/// instance is created.
		/// </summary>
		protected PtrClassicFrameLayout (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='in.dormetra.cube.views.ptr']/class[@name='PtrClassicFrameLayout']/constructor[@name='PtrClassicFrameLayout' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe PtrClassicFrameLayout (Context p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java object is already bound to this instance, so no
			// second one is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Only the raw handle goes into the argument block, and a null Context becomes
				// IntPtr.Zero, which Java sees as null.
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((Java.Lang.Object)p0).Handle);
				// The signature string chooses the Java constructor. GetType() is passed rather
				// than the declared type, so the runtime type of this object decides what gets
				// instantiated.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;)V", GetType (), __args);
				// TransferLocalRef gives this object ownership of the returned local reference.
				// The handle is set before FinishCreateInstance so the object is already bound
				// when that call runs.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;)V", this, __args);
			} finally {
				// Only p0's raw handle sits in __args, so the managed wrapper is kept reachable
				// until the JNI calls that read it have returned.
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='in.dormetra.cube.views.ptr']/class[@name='PtrClassicFrameLayout']/constructor[@name='PtrClassicFrameLayout' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.util.AttributeSet']]"
		[Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;)V", "")]
		public unsafe PtrClassicFrameLayout (Context p0, IAttributeSet p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Same steps as the one-argument constructor, with the attribute set as a second
				// handle. A null set is passed as IntPtr.Zero.
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((Java.Lang.Object)p0).Handle);
				// The interface value is read through its Java.Lang.Object handle.
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((Java.Lang.Object)p1).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;)V", this, __args);
			} finally {
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='in.dormetra.cube.views.ptr']/class[@name='PtrClassicFrameLayout']/constructor[@name='PtrClassicFrameLayout' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.util.AttributeSet'] and parameter[3][@type='int']]"
		[Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;I)V", "")]
		public unsafe PtrClassicFrameLayout (Context p0, IAttributeSet p1, int p2) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				var __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((Java.Lang.Object)p0).Handle);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((Java.Lang.Object)p1).Handle);
				// The style int is passed by value, so it needs no GC.KeepAlive below, unlike the
				// two reference arguments.
				__args [2] = new JniArgumentValue (p2);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;I)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;I)V", this, __args);
			} finally {
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
			}
		}
	}
}
