/*
 * Gives managed code a typed view of a Java callback interface with five methods, each receiving
 * the PtrFrameLayout; OnUIPositionChange also takes a bool, a signed byte and a PtrIndicator.
 * IPtrUIHandlerInvoker serves managed callers that hold a Java implementation: each call looks up
 * its method ID on the object's own class once, packs the arguments into JNI values and calls
 * through JNIEnv. Java callers reach a managed implementation the other way round: the Register
 * attribute names a Get...Handler method, whose cached delegate wraps a static n_ method that
 * converts handles to peers and calls the interface. The invoker holds a global class reference
 * from construction until Dispose.
 */
using System;
using Android.Runtime;

namespace IN.Dormetra.Cube.Views.Ptr {

	// Metadata.xml XPath interface reference: path="/api/package[@name='in.dormetra.cube.views.ptr']/interface[@name='PtrUIHandler']"
	[global::Android.Runtime.Register ("in/dormetra/cube/views/ptr/PtrUIHandler", DoNotGenerateAcw=true)]
	public interface IPtrUIHandler : IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='in.dormetra.cube.views.ptr']/interface[@name='PtrUIHandler']/method[@name='onUIPositionChange' and count(parameter)=4 and parameter[1][@type='in.dormetra.cube.views.ptr.PtrFrameLayout'] and parameter[2][@type='boolean'] and parameter[3][@type='byte'] and parameter[4][@type='in.dormetra.cube.views.ptr.indicator.PtrIndicator']]"
		[global::Android.Runtime.Register ("onUIPositionChange", "(Lin/dormetra/cube/views/ptr/PtrFrameLayout;ZBLin/dormetra/cube/views/ptr/indicator/PtrIndicator;)V", "GetOnUIPositionChange_Lin_dormetra_cube_views_ptr_PtrFrameLayout_ZBLin_dormetra_cube_views_ptr_indicator_PtrIndicator_Handler:IN.Dormetra.Cube.Views.Ptr.IPtrUIHandlerInvoker, UltraPullToRefreshBindings")]
		void OnUIPositionChange (global::IN.Dormetra.Cube.Views.Ptr.PtrFrameLayout p0, bool p1, sbyte p2, global::IN.Dormetra.Cube.Views.Ptr.Indicator.PtrIndicator p3);

		// Metadata.xml XPath method reference: path="/api/package[@name='in.dormetra.cube.views.ptr']/interface[@name='PtrUIHandler']/method[@name='onUIRefreshBegin' and count(parameter)=1 and parameter[1][@type='in.dormetra.cube.views.ptr.PtrFrameLayout']]"
		[global::Android.Runtime.Register ("onUIRefreshBegin", "(Lin/dormetra/cube/views/ptr/PtrFrameLayout;)V", "GetOnUIRefreshBegin_Lin_dormetra_cube_views_ptr_PtrFrameLayout_Handler:IN.Dormetra.Cube.Views.Ptr.IPtrUIHandlerInvoker, UltraPullToRefreshBindings")]
		void OnUIRefreshBegin (global::IN.Dormetra.Cube.Views.Ptr.PtrFrameLayout p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='in.dormetra.cube.views.ptr']/interface[@name='PtrUIHandler']/method[@name='onUIRefreshComplete' and count(parameter)=1 and parameter[1][@type='in.dormetra.cube.views.ptr.PtrFrameLayout']]"
		[global::Android.Runtime.Register ("onUIRefreshComplete", "(Lin/dormetra/cube/views/ptr/PtrFrameLayout;)V", "GetOnUIRefreshComplete_Lin_dormetra_cube_views_ptr_PtrFrameLayout_Handler:IN.Dormetra.Cube.Views.Ptr.IPtrUIHandlerInvoker, UltraPullToRefreshBindings")]
		void OnUIRefreshComplete (global::IN.Dormetra.Cube.Views.Ptr.PtrFrameLayout p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='in.dormetra.cube.views.ptr']/interface[@name='PtrUIHandler']/method[@name='onUIRefreshPrepare' and count(parameter)=1 and parameter[1][@type='in.dormetra.cube.views.ptr.PtrFrameLayout']]"
		[global::Android.Runtime.Register ("onUIRefreshPrepare", "(Lin/dormetra/cube/views/ptr/PtrFrameLayout;)V", "GetOnUIRefreshPrepare_Lin_dormetra_cube_views_ptr_PtrFrameLayout_Handler:IN.Dormetra.Cube.Views.Ptr.IPtrUIHandlerInvoker, UltraPullToRefreshBindings")]
		void OnUIRefreshPrepare (global::IN.Dormetra.Cube.Views.Ptr.PtrFrameLayout p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='in.dormetra.cube.views.ptr']/interface[@name='PtrUIHandler']/method[@name='onUIReset' and count(parameter)=1 and parameter[1][@type='in.dormetra.cube.views.ptr.PtrFrameLayout']]"
		[global::Android.Runtime.Register ("onUIReset", "(Lin/dormetra/cube/views/ptr/PtrFrameLayout;)V", "GetOnUIReset_Lin_dormetra_cube_views_ptr_PtrFrameLayout_Handler:IN.Dormetra.Cube.Views.Ptr.IPtrUIHandlerInvoker, UltraPullToRefreshBindings")]
		void OnUIReset (global::IN.Dormetra.Cube.Views.Ptr.PtrFrameLayout p0);

	}

	/// <summary>
	/// Wraps a Java object that implements the interface; every interface method here forwards to
	/// the matching Java method over JNI, and the five methods share the class reference and lookup
	/// pattern.
	/// </summary>
	[global::Android.Runtime.Register ("in/dormetra/cube/views/ptr/PtrUIHandler", DoNotGenerateAcw=true)]
	internal class IPtrUIHandlerInvoker : global::Java.Lang.Object, IPtrUIHandler {
		/// <summary>
		/// Global reference to the wrapped object's concrete class; all five method IDs are
		/// resolved against it. It is zero after Dispose.
		/// </summary>
		IntPtr class_ref;

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "Acceptable here for generated code.")]
		static IntPtr java_class_ref {
			// The interface class itself, resolved through _members; only Validate uses it.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "Acceptable here for generated code.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "Acceptable here for generated code.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Returns the instance's concrete class, not the interface class held by _members.
			get { return class_ref; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "Acceptable here for generated code.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			// ThresholdType is the invoker's managed type from _members, shared by every instance,
			// while ThresholdClass varies per instance.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Shared peer lookups keyed by the interface's JNI name, built at type initialization.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members =
			new global::Android.Runtime.XAPeerMembers ("in/dormetra/cube/views/ptr/PtrUIHandler", typeof (IPtrUIHandlerInvoker));

		/// <summary>
		/// Wraps or reuses the managed peer for handle, typed as IPtrUIHandler; transfer controls
		/// ownership of the reference.
		/// </summary>
		public static global::IN.Dormetra.Cube.Views.Ptr.IPtrUIHandler GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::IN.Dormetra.Cube.Views.Ptr.IPtrUIHandler> (handle, transfer);
		}

		/// <summary>
		/// Evaluated inside the base-constructor call, so an object that does not implement the
		/// Java interface is rejected with InvalidCastException before the invoker holds it;
		/// otherwise the handle passes through unchanged.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle),
						"in.dormetra.cube.views.ptr.PtrUIHandler"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Releases the class reference once and zeroes it, so a repeated call deletes nothing,
			// then lets the base release the object handle; the cached method IDs are not JNI
			// references and need no release.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Validate runs first through the base call, so class_ref is obtained only for an object
		/// already known to implement the interface.
		/// </summary>
		public IPtrUIHandlerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The class comes back as a local reference tied to the current JNI frame. It is kept
			// as a global reference so later calls from any frame can use it, and the local slot
			// is freed at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Java-to-managed delegate for onUIPositionChange, null until it is first requested.
		/// </summary>
		static Delegate cb_onUIPositionChange_Lin_dormetra_cube_views_ptr_PtrFrameLayout_ZBLin_dormetra_cube_views_ptr_indicator_PtrIndicator_;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on OnUIPositionChange. The marshal type's letters follow
		/// the shape of the n_ method: two pointers (environment and this), an object, Z for the
		/// boolean, B for the byte, another object, and V for void.
		/// </summary>
		static Delegate GetOnUIPositionChange_Lin_dormetra_cube_views_ptr_PtrFrameLayout_ZBLin_dormetra_cube_views_ptr_indicator_PtrIndicator_Handler ()
		{
			if (cb_onUIPositionChange_Lin_dormetra_cube_views_ptr_PtrFrameLayout_ZBLin_dormetra_cube_views_ptr_indicator_PtrIndicator_ == null)
				cb_onUIPositionChange_Lin_dormetra_cube_views_ptr_PtrFrameLayout_ZBLin_dormetra_cube_views_ptr_indicator_PtrIndicator_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLZBL_V) n_OnUIPositionChange_Lin_dormetra_cube_views_ptr_PtrFrameLayout_ZBLin_dormetra_cube_views_ptr_indicator_PtrIndicator_);
			return cb_onUIPositionChange_Lin_dormetra_cube_views_ptr_PtrFrameLayout_ZBLin_dormetra_cube_views_ptr_indicator_PtrIndicator_;
		}

		/// <summary>
		/// Called from Java with borrowed handles (DoNotTransfer), which are turned into peers; the
		/// bool and the signed byte arrive as plain values and are passed through unconverted.
		/// </summary>
		static void n_OnUIPositionChange_Lin_dormetra_cube_views_ptr_PtrFrameLayout_ZBLin_dormetra_cube_views_ptr_indicator_PtrIndicator_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1, sbyte p2, IntPtr native_p3)
		{
			global::IN.Dormetra.Cube.Views.Ptr.IPtrUIHandler __this = global::Java.Lang.Object.GetObject<global::IN.Dormetra.Cube.Views.Ptr.IPtrUIHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::IN.Dormetra.Cube.Views.Ptr.PtrFrameLayout p0 = global::Java.Lang.Object.GetObject<global::IN.Dormetra.Cube.Views.Ptr.PtrFrameLayout> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::IN.Dormetra.Cube.Views.Ptr.Indicator.PtrIndicator p3 = global::Java.Lang.Object.GetObject<global::IN.Dormetra.Cube.Views.Ptr.Indicator.PtrIndicator> (native_p3, JniHandleOwnership.DoNotTransfer);
			__this.OnUIPositionChange (p0, p1, p2, p3);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID, zero until the first managed call.
		/// </summary>
		IntPtr id_onUIPositionChange_Lin_dormetra_cube_views_ptr_PtrFrameLayout_ZBLin_dormetra_cube_views_ptr_indicator_PtrIndicator_;
		public unsafe void OnUIPositionChange (global::IN.Dormetra.Cube.Views.Ptr.PtrFrameLayout p0, bool p1, sbyte p2, global::IN.Dormetra.Cube.Views.Ptr.Indicator.PtrIndicator p3)
		{
			// The signature string must match the Java method exactly, with ZB standing for the
			// boolean and the byte; if it does not match, the lookup fails on the first call.
			if (id_onUIPositionChange_Lin_dormetra_cube_views_ptr_PtrFrameLayout_ZBLin_dormetra_cube_views_ptr_indicator_PtrIndicator_ == IntPtr.Zero)
				id_onUIPositionChange_Lin_dormetra_cube_views_ptr_PtrFrameLayout_ZBLin_dormetra_cube_views_ptr_indicator_PtrIndicator_ = JNIEnv.GetMethodID (class_ref, "onUIPositionChange", "(Lin/dormetra/cube/views/ptr/PtrFrameLayout;ZBLin/dormetra/cube/views/ptr/indicator/PtrIndicator;)V");
			// Four JNI arguments on the stack, in declared order. Object arguments that are null
			// go as a zero handle, which is Java null, while p1 and p2 are stored by value; Java's
			// byte is signed, hence sbyte.
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			__args [3] = new JValue (p3 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p3).Handle);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onUIPositionChange_Lin_dormetra_cube_views_ptr_PtrFrameLayout_ZBLin_dormetra_cube_views_ptr_indicator_PtrIndicator_, __args);
		}

		/// <summary>
		/// Cached delegate for Java calls to onUIRefreshBegin; like the other single-argument
		/// callbacks, it uses the environment, this, one object, void shape.
		/// </summary>
		static Delegate cb_onUIRefreshBegin_Lin_dormetra_cube_views_ptr_PtrFrameLayout_;
#pragma warning disable 0169
		static Delegate GetOnUIRefreshBegin_Lin_dormetra_cube_views_ptr_PtrFrameLayout_Handler ()
		{
			if (cb_onUIRefreshBegin_Lin_dormetra_cube_views_ptr_PtrFrameLayout_ == null)
				cb_onUIRefreshBegin_Lin_dormetra_cube_views_ptr_PtrFrameLayout_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnUIRefreshBegin_Lin_dormetra_cube_views_ptr_PtrFrameLayout_);
			return cb_onUIRefreshBegin_Lin_dormetra_cube_views_ptr_PtrFrameLayout_;
		}

		/// <summary>
		/// Turns the borrowed this and frame handles into managed peers and invokes the managed
		/// OnUIRefreshBegin.
		/// </summary>
		static void n_OnUIRefreshBegin_Lin_dormetra_cube_views_ptr_PtrFrameLayout_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::IN.Dormetra.Cube.Views.Ptr.IPtrUIHandler __this = global::Java.Lang.Object.GetObject<global::IN.Dormetra.Cube.Views.Ptr.IPtrUIHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::IN.Dormetra.Cube.Views.Ptr.PtrFrameLayout p0 = global::Java.Lang.Object.GetObject<global::IN.Dormetra.Cube.Views.Ptr.PtrFrameLayout> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnUIRefreshBegin (p0);
		}
#pragma warning restore 0169

		IntPtr id_onUIRefreshBegin_Lin_dormetra_cube_views_ptr_PtrFrameLayout_;
		public unsafe void OnUIRefreshBegin (global::IN.Dormetra.Cube.Views.Ptr.PtrFrameLayout p0)
		{
			// Method ID filled from class_ref on the first call and reused afterwards by this
			// instance only.
			if (id_onUIRefreshBegin_Lin_dormetra_cube_views_ptr_PtrFrameLayout_ == IntPtr.Zero)
				id_onUIRefreshBegin_Lin_dormetra_cube_views_ptr_PtrFrameLayout_ = JNIEnv.GetMethodID (class_ref, "onUIRefreshBegin", "(Lin/dormetra/cube/views/ptr/PtrFrameLayout;)V");
			// One argument, the frame's handle or zero for null, passed to CallVoidMethod because
			// nothing is returned.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onUIRefreshBegin_Lin_dormetra_cube_views_ptr_PtrFrameLayout_, __args);
		}

		/// <summary>
		/// Delegate for Java calls to onUIRefreshComplete, created once and kept in a static field
		/// for the life of the process.
		/// </summary>
		static Delegate cb_onUIRefreshComplete_Lin_dormetra_cube_views_ptr_PtrFrameLayout_;
#pragma warning disable 0169
		static Delegate GetOnUIRefreshComplete_Lin_dormetra_cube_views_ptr_PtrFrameLayout_Handler ()
		{
			if (cb_onUIRefreshComplete_Lin_dormetra_cube_views_ptr_PtrFrameLayout_ == null)
				cb_onUIRefreshComplete_Lin_dormetra_cube_views_ptr_PtrFrameLayout_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnUIRefreshComplete_Lin_dormetra_cube_views_ptr_PtrFrameLayout_);
			return cb_onUIRefreshComplete_Lin_dormetra_cube_views_ptr_PtrFrameLayout_;
		}

		/// <summary>
		/// Same conversion as the other one-argument callbacks: both handles stay owned by Java,
		/// and the managed OnUIRefreshComplete receives the peers.
		/// </summary>
		static void n_OnUIRefreshComplete_Lin_dormetra_cube_views_ptr_PtrFrameLayout_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::IN.Dormetra.Cube.Views.Ptr.IPtrUIHandler __this = global::Java.Lang.Object.GetObject<global::IN.Dormetra.Cube.Views.Ptr.IPtrUIHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::IN.Dormetra.Cube.Views.Ptr.PtrFrameLayout p0 = global::Java.Lang.Object.GetObject<global::IN.Dormetra.Cube.Views.Ptr.PtrFrameLayout> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnUIRefreshComplete (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance ID for onUIRefreshComplete; a new invoker for the same object looks it up
		/// again.
		/// </summary>
		IntPtr id_onUIRefreshComplete_Lin_dormetra_cube_views_ptr_PtrFrameLayout_;
		public unsafe void OnUIRefreshComplete (global::IN.Dormetra.Cube.Views.Ptr.PtrFrameLayout p0)
		{
			if (id_onUIRefreshComplete_Lin_dormetra_cube_views_ptr_PtrFrameLayout_ == IntPtr.Zero)
				id_onUIRefreshComplete_Lin_dormetra_cube_views_ptr_PtrFrameLayout_ = JNIEnv.GetMethodID (class_ref, "onUIRefreshComplete", "(Lin/dormetra/cube/views/ptr/PtrFrameLayout;)V");
			// Packs the frame as a single JNI value, zero when null, then makes a void call on the
			// wrapped object.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onUIRefreshComplete_Lin_dormetra_cube_views_ptr_PtrFrameLayout_, __args);
		}

		/// <summary>
		/// Delegate for Java calls to onUIRefreshPrepare, built on first request.
		/// </summary>
		static Delegate cb_onUIRefreshPrepare_Lin_dormetra_cube_views_ptr_PtrFrameLayout_;
#pragma warning disable 0169
		static Delegate GetOnUIRefreshPrepare_Lin_dormetra_cube_views_ptr_PtrFrameLayout_Handler ()
		{
			if (cb_onUIRefreshPrepare_Lin_dormetra_cube_views_ptr_PtrFrameLayout_ == null)
				cb_onUIRefreshPrepare_Lin_dormetra_cube_views_ptr_PtrFrameLayout_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnUIRefreshPrepare_Lin_dormetra_cube_views_ptr_PtrFrameLayout_);
			return cb_onUIRefreshPrepare_Lin_dormetra_cube_views_ptr_PtrFrameLayout_;
		}

		/// <summary>
		/// Forwards a Java call of onUIRefreshPrepare to the managed implementation after
		/// converting the borrowed handles.
		/// </summary>
		static void n_OnUIRefreshPrepare_Lin_dormetra_cube_views_ptr_PtrFrameLayout_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::IN.Dormetra.Cube.Views.Ptr.IPtrUIHandler __this = global::Java.Lang.Object.GetObject<global::IN.Dormetra.Cube.Views.Ptr.IPtrUIHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::IN.Dormetra.Cube.Views.Ptr.PtrFrameLayout p0 = global::Java.Lang.Object.GetObject<global::IN.Dormetra.Cube.Views.Ptr.PtrFrameLayout> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnUIRefreshPrepare (p0);
		}
#pragma warning restore 0169

		IntPtr id_onUIRefreshPrepare_Lin_dormetra_cube_views_ptr_PtrFrameLayout_;
		/// <summary>
		/// Resolves onUIRefreshPrepare by name and JNI signature on first use, then forwards the
		/// frame handle, or zero for null, through CallVoidMethod.
		/// </summary>
		public unsafe void OnUIRefreshPrepare (global::IN.Dormetra.Cube.Views.Ptr.PtrFrameLayout p0)
		{
			if (id_onUIRefreshPrepare_Lin_dormetra_cube_views_ptr_PtrFrameLayout_ == IntPtr.Zero)
				id_onUIRefreshPrepare_Lin_dormetra_cube_views_ptr_PtrFrameLayout_ = JNIEnv.GetMethodID (class_ref, "onUIRefreshPrepare", "(Lin/dormetra/cube/views/ptr/PtrFrameLayout;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onUIRefreshPrepare_Lin_dormetra_cube_views_ptr_PtrFrameLayout_, __args);
		}

		/// <summary>
		/// Delegate for Java calls to onUIReset, cached after it is first created.
		/// </summary>
		static Delegate cb_onUIReset_Lin_dormetra_cube_views_ptr_PtrFrameLayout_;
#pragma warning disable 0169
		static Delegate GetOnUIReset_Lin_dormetra_cube_views_ptr_PtrFrameLayout_Handler ()
		{
			if (cb_onUIReset_Lin_dormetra_cube_views_ptr_PtrFrameLayout_ == null)
				cb_onUIReset_Lin_dormetra_cube_views_ptr_PtrFrameLayout_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnUIReset_Lin_dormetra_cube_views_ptr_PtrFrameLayout_);
			return cb_onUIReset_Lin_dormetra_cube_views_ptr_PtrFrameLayout_;
		}

		/// <summary>
		/// Converts the borrowed this and frame handles and calls the managed OnUIReset; nothing
		/// goes back to Java.
		/// </summary>
		static void n_OnUIReset_Lin_dormetra_cube_views_ptr_PtrFrameLayout_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::IN.Dormetra.Cube.Views.Ptr.IPtrUIHandler __this = global::Java.Lang.Object.GetObject<global::IN.Dormetra.Cube.Views.Ptr.IPtrUIHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::IN.Dormetra.Cube.Views.Ptr.PtrFrameLayout p0 = global::Java.Lang.Object.GetObject<global::IN.Dormetra.Cube.Views.Ptr.PtrFrameLayout> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnUIReset (p0);
		}
#pragma warning restore 0169

		IntPtr id_onUIReset_Lin_dormetra_cube_views_ptr_PtrFrameLayout_;
		/// <summary>
		/// Looks up onUIReset once per instance on class_ref, then passes the frame handle, zero
		/// for null, in a one-element stack array to a void JNI call.
		/// </summary>
		public unsafe void OnUIReset (global::IN.Dormetra.Cube.Views.Ptr.PtrFrameLayout p0)
		{
			if (id_onUIReset_Lin_dormetra_cube_views_ptr_PtrFrameLayout_ == IntPtr.Zero)
				id_onUIReset_Lin_dormetra_cube_views_ptr_PtrFrameLayout_ = JNIEnv.GetMethodID (class_ref, "onUIReset", "(Lin/dormetra/cube/views/ptr/PtrFrameLayout;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onUIReset_Lin_dormetra_cube_views_ptr_PtrFrameLayout_, __args);
		}

	}

}
