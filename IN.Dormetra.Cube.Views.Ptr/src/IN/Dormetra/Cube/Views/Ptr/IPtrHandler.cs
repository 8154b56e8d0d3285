/*
 * Gives managed code a typed view of a Java callback interface with two methods:
 * CheckCanDoRefresh, which returns a bool, and OnRefreshBegin. Calls can cross in both directions.
 * When managed code holds a Java implementation, IPtrHandlerInvoker forwards each call over JNI,
 * using method IDs it looks up lazily on the object's own class. When Java calls a managed
 * implementation, the Register attribute names a Get...Handler method; its cached delegate wraps a
 * static n_ method that turns raw handles into managed peers and calls the interface. The invoker
 * holds a global class reference from construction until Dispose.
 */
using System;
using Android.Runtime;

namespace IN.Dormetra.Cube.Views.Ptr {

	// Metadata.xml XPath interface reference: path="/api/package[@name='in.dormetra.cube.views.ptr']/interface[@name='PtrHandler']"
	[global::Android.Runtime.Register ("in/dormetra/cube/views/ptr/PtrHandler", DoNotGenerateAcw=true)]
	public interface IPtrHandler : IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='in.dormetra.cube.views.ptr']/interface[@name='PtrHandler']/method[@name='checkCanDoRefresh' and count(parameter)=3 and parameter[1][@type='in.dormetra.cube.views.ptr.PtrFrameLayout'] and parameter[2][@type='android.view.View'] and parameter[3][@type='android.view.View']]"
		[global::Android.Runtime.Register ("checkCanDoRefresh", "(Lin/dormetra/cube/views/ptr/PtrFrameLayout;Landroid/view/View;Landroid/view/View;)Z", "GetCheckCanDoRefresh_Lin_dormetra_cube_views_ptr_PtrFrameLayout_Landroid_view_View_Landroid_view_View_Handler:IN.Dormetra.Cube.Views.Ptr.IPtrHandlerInvoker, UltraPullToRefreshBindings")]
		bool CheckCanDoRefresh (global::IN.Dormetra.Cube.Views.Ptr.PtrFrameLayout p0, global::Android.Views.View p1, global::Android.Views.View p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='in.dormetra.cube.views.ptr']/interface[@name='PtrHandler']/method[@name='onRefreshBegin' and count(parameter)=1 and parameter[1][@type='in.dormetra.cube.views.ptr.PtrFrameLayout']]"
		[global::Android.Runtime.Register ("onRefreshBegin", "(Lin/dormetra/cube/views/ptr/PtrFrameLayout;)V", "GetOnRefreshBegin_Lin_dormetra_cube_views_ptr_PtrFrameLayout_Handler:IN.Dormetra.Cube.Views.Ptr.IPtrHandlerInvoker, UltraPullToRefreshBindings")]
		void OnRefreshBegin (global::IN.Dormetra.Cube.Views.Ptr.PtrFrameLayout p0);

	}

	/// <summary>
	/// Adapts a Java object that implements the interface so that managed code can call it as
	/// IPtrHandler; each call crosses JNI to the Java method.
	/// </summary>
	[global::Android.Runtime.Register ("in/dormetra/cube/views/ptr/PtrHandler", DoNotGenerateAcw=true)]
	internal class IPtrHandlerInvoker : global::Java.Lang.Object, IPtrHandler {
		/// <summary>
		/// Global reference to the wrapped object's own runtime class, used for method lookups; set
		/// in the constructor and released in Dispose.
		/// </summary>
		IntPtr class_ref;

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "Acceptable here for generated code.")]
		static IntPtr java_class_ref {
			// The interface's Java class, taken from _members, which Validate checks instances
			// against.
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
			// The per-instance concrete class rather than the interface class, matching the class
			// used for method lookups.
			get { return class_ref; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "Acceptable here for generated code.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		static readonly global::Java.Interop.JniPeerMembers _members =
			new global::Android.Runtime.XAPeerMembers ("in/dormetra/cube/views/ptr/PtrHandler", typeof (IPtrHandlerInvoker));

		/// <summary>
		/// Returns the managed peer for handle as IPtrHandler, with transfer deciding who owns the
		/// reference.
		/// </summary>
		public static global::IN.Dormetra.Cube.Views.Ptr.IPtrHandler GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::IN.Dormetra.Cube.Views.Ptr.IPtrHandler> (handle, transfer);
		}

		/// <summary>
		/// Runs as the base-constructor argument, so a handle of the wrong type throws
		/// InvalidCastException, naming the object's real Java class, before any wrapping happens.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle),
						"in.dormetra.cube.views.ptr.PtrHandler"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// The class reference is deleted only when set and is then zeroed, so a second Dispose
			// deletes nothing; base disposal then releases the object handle.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IPtrHandlerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass yields a local reference that is valid only in the current JNI frame,
			// so it is promoted to a global one and the local one is deleted straight away.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Delegate for Java-to-managed calls, created on first request and reused after that.
		/// </summary>
		static Delegate cb_checkCanDoRefresh_Lin_dormetra_cube_views_ptr_PtrFrameLayout_Landroid_view_View_Landroid_view_View_;
#pragma warning disable 0169
		/// <summary>
		/// Named in the interface's Register attribute; the runtime calls it when it binds
		/// checkCanDoRefresh of a managed implementation to native code.
		/// </summary>
		static Delegate GetCheckCanDoRefresh_Lin_dormetra_cube_views_ptr_PtrFrameLayout_Landroid_view_View_Landroid_view_View_Handler ()
		{
			if (cb_checkCanDoRefresh_Lin_dormetra_cube_views_ptr_PtrFrameLayout_Landroid_view_View_Landroid_view_View_ == null)
				cb_checkCanDoRefresh_Lin_dormetra_cube_views_ptr_PtrFrameLayout_Landroid_view_View_Landroid_view_View_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_Z) n_CheckCanDoRefresh_Lin_dormetra_cube_views_ptr_PtrFrameLayout_Landroid_view_View_Landroid_view_View_);
			return cb_checkCanDoRefresh_Lin_dormetra_cube_views_ptr_PtrFrameLayout_Landroid_view_View_Landroid_view_View_;
		}

		/// <summary>
		/// Entry point that Java calls. jnienv and native__this identify the call, and each handle
		/// is borrowed (DoNotTransfer) because the Java caller keeps owning it. The converted peers
		/// go to the managed implementation, and its bool goes back to Java as the JNI boolean.
		/// </summary>
		static bool n_CheckCanDoRefresh_Lin_dormetra_cube_views_ptr_PtrFrameLayout_Landroid_view_View_Landroid_view_View_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::IN.Dormetra.Cube.Views.Ptr.IPtrHandler __this = global::Java.Lang.Object.GetObject<global::IN.Dormetra.Cube.Views.Ptr.IPtrHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::IN.Dormetra.Cube.Views.Ptr.PtrFrameLayout p0 = global::Java.Lang.Object.GetObject<global::IN.Dormetra.Cube.Views.Ptr.PtrFrameLayout> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Android.Views.View p1 = global::Java.Lang.Object.GetObject<global::Android.Views.View> (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Android.Views.View p2 = global::Java.Lang.Object.GetObject<global::Android.Views.View> (native_p2, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.CheckCanDoRefresh (p0, p1, p2);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID cached per instance; zero means it has not been looked up yet.
		/// </summary>
		IntPtr id_checkCanDoRefresh_Lin_dormetra_cube_views_ptr_PtrFrameLayout_Landroid_view_View_Landroid_view_View_;
		public unsafe bool CheckCanDoRefresh (global::IN.Dormetra.Cube.Views.Ptr.PtrFrameLayout p0, global::Android.Views.View p1, global::Android.Views.View p2)
		{
			// Looked up on class_ref, the object's actual class, on the first call only.
			if (id_checkCanDoRefresh_Lin_dormetra_cube_views_ptr_PtrFrameLayout_Landroid_view_View_Landroid_view_View_ == IntPtr.Zero)
				id_checkCanDoRefresh_Lin_dormetra_cube_views_ptr_PtrFrameLayout_Landroid_view_View_Landroid_view_View_ = JNIEnv.GetMethodID (class_ref, "checkCanDoRefresh", "(Lin/dormetra/cube/views/ptr/PtrFrameLayout;Landroid/view/View;Landroid/view/View;)Z");
			// Three JNI arguments on the stack, freed on return; a null argument becomes a zero
			// handle, which Java receives as null.
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			__args [2] = new JValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
			bool __ret = JNIEnv.CallBooleanMethod  (((global::Java.Lang.Object) this).Handle, id_checkCanDoRefresh_Lin_dormetra_cube_views_ptr_PtrFrameLayout_Landroid_view_View_Landroid_view_View_, __args);
			return __ret;
		}

		/// <summary>
		/// Cached delegate for Java calls to onRefreshBegin, built once on demand like the one
		/// above.
		/// </summary>
		static Delegate cb_onRefreshBegin_Lin_dormetra_cube_views_ptr_PtrFrameLayout_;
#pragma warning disable 0169
		static Delegate GetOnRefreshBegin_Lin_dormetra_cube_views_ptr_PtrFrameLayout_Handler ()
		{
			if (cb_onRefreshBegin_Lin_dormetra_cube_views_ptr_PtrFrameLayout_ == null)
				cb_onRefreshBegin_Lin_dormetra_cube_views_ptr_PtrFrameLayout_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnRefreshBegin_Lin_dormetra_cube_views_ptr_PtrFrameLayout_);
			return cb_onRefreshBegin_Lin_dormetra_cube_views_ptr_PtrFrameLayout_;
		}

		/// <summary>
		/// Converts the borrowed this and PtrFrameLayout handles to managed peers and forwards them
		/// to the managed OnRefreshBegin; nothing is returned to Java.
		/// </summary>
		static void n_OnRefreshBegin_Lin_dormetra_cube_views_ptr_PtrFrameLayout_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::IN.Dormetra.Cube.Views.Ptr.IPtrHandler __this = global::Java.Lang.Object.GetObject<global::IN.Dormetra.Cube.Views.Ptr.IPtrHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::IN.Dormetra.Cube.Views.Ptr.PtrFrameLayout p0 = global::Java.Lang.Object.GetObject<global::IN.Dormetra.Cube.Views.Ptr.PtrFrameLayout> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnRefreshBegin (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance method ID, filled on the first call.
		/// </summary>
		IntPtr id_onRefreshBegin_Lin_dormetra_cube_views_ptr_PtrFrameLayout_;
		public unsafe void OnRefreshBegin (global::IN.Dormetra.Cube.Views.Ptr.PtrFrameLayout p0)
		{
			if (id_onRefreshBegin_Lin_dormetra_cube_views_ptr_PtrFrameLayout_ == IntPtr.Zero)
				id_onRefreshBegin_Lin_dormetra_cube_views_ptr_PtrFrameLayout_ = JNIEnv.GetMethodID (class_ref, "onRefreshBegin", "(Lin/dormetra/cube/views/ptr/PtrFrameLayout;)V");
			// A single argument under the same null-to-zero-handle rule as CheckCanDoRefresh, sent
			// through CallVoidMethod because the Java method returns void.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onRefreshBegin_Lin_dormetra_cube_views_ptr_PtrFrameLayout_, __args);
		}

	}

}
