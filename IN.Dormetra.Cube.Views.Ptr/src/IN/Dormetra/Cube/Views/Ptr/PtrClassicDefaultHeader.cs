/*
 * Wraps a Java header view so .NET code can create it, call its methods, and override them. Each
 * public method packs its arguments into a stack-allocated JniArgumentValue array and calls the
 * Java method with the same JNI signature through the shared _members table. For every virtual
 * method there is also a static cached delegate, a Get…Handler that creates it on first request,
 * and a static n_ callback. The Register attribute names that handler, so calls arriving from Java
 * are routed back into the managed virtual method, and a managed subclass's override runs instead.
 * Object arguments are kept alive with GC.KeepAlive until the JNI call returns, and the only
 * locally created JNI reference, a string, is deleted in a finally block.
 */
using System;
using Android.Runtime;

namespace IN.Dormetra.Cube.Views.Ptr {
	/// <java-name>
	/// in/dormetra/cube/views/ptr/PtrClassicDefaultHeader
	/// </java-name>
	[global::Android.Runtime.Register ("in/dormetra/cube/views/ptr/PtrClassicDefaultHeader", DoNotGenerateAcw=true)]
	public partial class PtrClassicDefaultHeader : global::Android.Widget.FrameLayout, global::IN.Dormetra.Cube.Views.Ptr.IPtrUIHandler {
		/// <summary>
		/// Returns the JNI class handle of this type from _members; the new modifier hides the base
		/// class member of the same name so code in this class resolves to this Java class rather
		/// than FrameLayout.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returning this class's own _members makes base Java.Lang.Object code look up
		/// constructors and methods against this Java class; the two attributes only hide the
		/// property from the debugger and IntelliSense.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports this class's JNI class handle, read from the same _members table as class_ref,
		/// so both stay consistent.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Reports PtrClassicDefaultHeader's managed type from _members, paired with ThresholdClass
		/// above.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object handle instead of creating one; transfer tells the peer
		/// whether it takes ownership of the reference or must leave it to the caller.
		/// </summary>
		protected PtrClassicDefaultHeader (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='in.dormetra.cube.views.ptr']/class[@name='PtrClassicDefaultHeader']/constructor[@name='PtrClassicDefaultHeader' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.util.AttributeSet'] and parameter[3][@type='int']]"
		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;I)V", "")]
		public unsafe PtrClassicDefaultHeader (global::Android.Content.Context p0, global::Android.Util.IAttributeSet p1, int p2) : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means the peer is already bound to a Java object, so returning
			// here prevents a second Java instance from being created for the same managed object.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				// Three slots, one per parameter in JNI signature order; they live on the stack
				// only for the duration of this try block.
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [3];
				// A null Context is passed as IntPtr.Zero, which the Java constructor receives as
				// null; the same applies to the AttributeSet below.
				__args [0] = new global::Java.Interop.JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new global::Java.Interop.JniArgumentValue (p2);
				// GetType() is passed instead of this class so that, for a managed subclass, the
				// Java object created matches the subclass's own Java type.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;I)V", GetType (), __args);
				// The handle must be bound before FinishCreateInstance runs the Java constructor,
				// so any callback made during construction resolves to this instance.
				// TransferLocalRef hands ownership of the returned local reference to this peer.
				SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				// Runs the Java constructor with the same signature string and arguments used to
				// allocate the object above.
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;I)V", this, __args);
			} finally {
				// Keeps the managed Context and AttributeSet from being collected while their
				// handles sit in __args. The int argument needs no such guard.
				global::System.GC.KeepAlive (p0);
				global::System.GC.KeepAlive (p1);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='in.dormetra.cube.views.ptr']/class[@name='PtrClassicDefaultHeader']/constructor[@name='PtrClassicDefaultHeader' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.util.AttributeSet']]"
		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;)V", "")]
		public unsafe PtrClassicDefaultHeader (global::Android.Content.Context p0, global::Android.Util.IAttributeSet p1) : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// Same guard as the three-argument constructor: skip creation if a Java object is
			// already attached.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				// Two slots for Context and AttributeSet; this overload has no int argument.
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				// The signature string must match exactly in both StartCreateInstance and
				// FinishCreateInstance, or the wrong Java constructor is used.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;)V", GetType (), __args);
				SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				// Completes construction only after SetHandle has bound the new reference to this
				// peer.
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;)V", this, __args);
			} finally {
				// Both object arguments are pinned against collection until the Java constructor
				// has returned, even if it throws.
				global::System.GC.KeepAlive (p0);
				global::System.GC.KeepAlive (p1);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='in.dormetra.cube.views.ptr']/class[@name='PtrClassicDefaultHeader']/constructor[@name='PtrClassicDefaultHeader' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe PtrClassicDefaultHeader (global::Android.Content.Context p0) : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// Single-argument overload; returns early if the peer already has a Java object.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				// One slot holding the Context handle, or IntPtr.Zero when p0 is null.
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Uses the runtime type, as in the other constructors, so subclass peers get the
				// matching Java type.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;)V", GetType (), __args);
				SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;)V", this, __args);
			} finally {
				// The Context is the only managed object whose handle is in flight, so it is the
				// only one kept alive.
				global::System.GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Static cache shared by all instances; it stays null until the runtime first asks for the
		/// initViews handler.
		/// </summary>
		static Delegate cb_initViews_Landroid_util_AttributeSet_;
#pragma warning disable 0169
		/// <summary>
		/// Named by the Register attribute on InitViews and reached only through that name, which
		/// is why the unused-member warning is disabled around it. It builds the delegate once and
		/// returns the cached one afterwards.
		/// </summary>
		static Delegate GetInitViews_Landroid_util_AttributeSet_Handler ()
		{
			if (cb_initViews_Landroid_util_AttributeSet_ == null)
				cb_initViews_Landroid_util_AttributeSet_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_InitViews_Landroid_util_AttributeSet_);
			return cb_initViews_Landroid_util_AttributeSet_;
		}

		/// <summary>
		/// Entry point for calls coming from Java: it resolves the managed peer for native__this
		/// and wraps the AttributeSet handle. It uses DoNotTransfer because both references belong
		/// to the JNI caller. It then makes a virtual call, so a subclass override runs.
		/// </summary>
		static void n_InitViews_Landroid_util_AttributeSet_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::IN.Dormetra.Cube.Views.Ptr.PtrClassicDefaultHeader __this = global::Java.Lang.Object.GetObject<global::IN.Dormetra.Cube.Views.Ptr.PtrClassicDefaultHeader> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Android.Util.IAttributeSet p0 = global::Java.Lang.Object.GetObject<global::Android.Util.IAttributeSet> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.InitViews (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='in.dormetra.cube.views.ptr']/class[@name='PtrClassicDefaultHeader']/method[@name='initViews' and count(parameter)=1 and parameter[1][@type='android.util.AttributeSet']]"
		[global::Android.Runtime.Register ("initViews", "(Landroid/util/AttributeSet;)V", "GetInitViews_Landroid_util_AttributeSet_Handler")]
		protected virtual unsafe void InitViews (global::Android.Util.IAttributeSet p0)
		{
			// Calls the Java initViews through _members, keyed by the "name.signature" string.
			// Because the Java method is virtual, Java-side overrides are honoured.
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// The AttributeSet handle, or IntPtr.Zero for null, is the single argument.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("initViews.(Landroid/util/AttributeSet;)V", this, __args);
			} finally {
				// Keeps p0 reachable until the JNI call has finished reading its handle.
				global::System.GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Cached delegate for the onUIPositionChange callback; it is null until first requested.
		/// </summary>
		static Delegate cb_onUIPositionChange_Lin_dormetra_cube_views_ptr_PtrFrameLayout_ZBLin_dormetra_cube_views_ptr_indicator_PtrIndicator_;
		/// <summary>
		/// Lazily wraps n_OnUIPositionChange in a delegate whose parameter list matches the JNI
		/// signature: two objects, a boolean and a byte.
		/// </summary>
		static Delegate GetOnUIPositionChange_Lin_dormetra_cube_views_ptr_PtrFrameLayout_ZBLin_dormetra_cube_views_ptr_indicator_PtrIndicator_Handler () {
			if (cb_onUIPositionChange_Lin_dormetra_cube_views_ptr_PtrFrameLayout_ZBLin_dormetra_cube_views_ptr_indicator_PtrIndicator_ == null)
				cb_onUIPositionChange_Lin_dormetra_cube_views_ptr_PtrFrameLayout_ZBLin_dormetra_cube_views_ptr_indicator_PtrIndicator_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLZBL_V) n_OnUIPositionChange_Lin_dormetra_cube_views_ptr_PtrFrameLayout_ZBLin_dormetra_cube_views_ptr_indicator_PtrIndicator_);
			return cb_onUIPositionChange_Lin_dormetra_cube_views_ptr_PtrFrameLayout_ZBLin_dormetra_cube_views_ptr_indicator_PtrIndicator_;
		}

		/// <summary>
		/// The JNI boolean arrives as bool and the Java byte as sbyte, whose range is -128 to 127.
		/// Both are forwarded unchanged. Only the two object handles need wrapping.
		/// </summary>
		static void n_OnUIPositionChange_Lin_dormetra_cube_views_ptr_PtrFrameLayout_ZBLin_dormetra_cube_views_ptr_indicator_PtrIndicator_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1, sbyte p2, IntPtr native_p3)
		{
			// Resolves the managed header that Java is calling on; the reference stays owned by
			// the caller.
			global::IN.Dormetra.Cube.Views.Ptr.PtrClassicDefaultHeader __this = global::Java.Lang.Object.GetObject<global::IN.Dormetra.Cube.Views.Ptr.PtrClassicDefaultHeader> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// Wraps the frame layout handle; GetObject returns the existing managed peer for that
			// handle if one is registered.
			global::IN.Dormetra.Cube.Views.Ptr.PtrFrameLayout p0 = global::Java.Lang.Object.GetObject<global::IN.Dormetra.Cube.Views.Ptr.PtrFrameLayout> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::IN.Dormetra.Cube.Views.Ptr.Indicator.PtrIndicator p3 = global::Java.Lang.Object.GetObject<global::IN.Dormetra.Cube.Views.Ptr.Indicator.PtrIndicator> (native_p3, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// A virtual call, so an overriding subclass receives the position change instead of
			// this class's Java pass-through.
			__this.OnUIPositionChange (p0, p1, p2, p3);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='in.dormetra.cube.views.ptr']/class[@name='PtrClassicDefaultHeader']/method[@name='onUIPositionChange' and count(parameter)=4 and parameter[1][@type='in.dormetra.cube.views.ptr.PtrFrameLayout'] and parameter[2][@type='boolean'] and parameter[3][@type='byte'] and parameter[4][@type='in.dormetra.cube.views.ptr.indicator.PtrIndicator']]"
		[global::Android.Runtime.Register ("onUIPositionChange", "(Lin/dormetra/cube/views/ptr/PtrFrameLayout;ZBLin/dormetra/cube/views/ptr/indicator/PtrIndicator;)V", "GetOnUIPositionChange_Lin_dormetra_cube_views_ptr_PtrFrameLayout_ZBLin_dormetra_cube_views_ptr_indicator_PtrIndicator_Handler")]
		public virtual unsafe void OnUIPositionChange (global::IN.Dormetra.Cube.Views.Ptr.PtrFrameLayout p0, bool p1, sbyte p2, global::IN.Dormetra.Cube.Views.Ptr.Indicator.PtrIndicator p3)
		{
			try {
				// Four slots in signature order: frame layout, boolean, byte, indicator.
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [4];
				__args [0] = new global::Java.Interop.JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Value-type arguments are copied into the slots, so they need no lifetime
				// handling in the finally block.
				__args [1] = new global::Java.Interop.JniArgumentValue (p1);
				__args [2] = new global::Java.Interop.JniArgumentValue (p2);
				__args [3] = new global::Java.Interop.JniArgumentValue ((p3 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p3).Handle);
				// The signature string must list parameter types in the same order as the slots
				// filled above.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onUIPositionChange.(Lin/dormetra/cube/views/ptr/PtrFrameLayout;ZBLin/dormetra/cube/views/ptr/indicator/PtrIndicator;)V", this, __args);
			} finally {
				// Only the two object arguments, p0 and p3, hold handles that must stay valid
				// during the call.
				global::System.GC.KeepAlive (p0);
				global::System.GC.KeepAlive (p3);
			}
		}

		/// <summary>
		/// Cached delegate for onUIRefreshBegin, shared across all instances.
		/// </summary>
		static Delegate cb_onUIRefreshBegin_Lin_dormetra_cube_views_ptr_PtrFrameLayout_;
		/// <summary>
		/// Returns the cached delegate, creating it on the first call.
		/// </summary>
		static Delegate GetOnUIRefreshBegin_Lin_dormetra_cube_views_ptr_PtrFrameLayout_Handler () {
			if (cb_onUIRefreshBegin_Lin_dormetra_cube_views_ptr_PtrFrameLayout_ == null)
				cb_onUIRefreshBegin_Lin_dormetra_cube_views_ptr_PtrFrameLayout_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnUIRefreshBegin_Lin_dormetra_cube_views_ptr_PtrFrameLayout_);
			return cb_onUIRefreshBegin_Lin_dormetra_cube_views_ptr_PtrFrameLayout_;
		}

		/// <summary>
		/// Forwards Java's onUIRefreshBegin to the managed virtual method after wrapping this and
		/// the frame layout.
		/// </summary>
		static void n_OnUIRefreshBegin_Lin_dormetra_cube_views_ptr_PtrFrameLayout_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::IN.Dormetra.Cube.Views.Ptr.PtrClassicDefaultHeader __this = global::Java.Lang.Object.GetObject<global::IN.Dormetra.Cube.Views.Ptr.PtrClassicDefaultHeader> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::IN.Dormetra.Cube.Views.Ptr.PtrFrameLayout p0 = global::Java.Lang.Object.GetObject<global::IN.Dormetra.Cube.Views.Ptr.PtrFrameLayout> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// Virtual dispatch lets a managed subclass react to the refresh starting.
			__this.OnUIRefreshBegin (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='in.dormetra.cube.views.ptr']/class[@name='PtrClassicDefaultHeader']/method[@name='onUIRefreshBegin' and count(parameter)=1 and parameter[1][@type='in.dormetra.cube.views.ptr.PtrFrameLayout']]"
		[global::Android.Runtime.Register ("onUIRefreshBegin", "(Lin/dormetra/cube/views/ptr/PtrFrameLayout;)V", "GetOnUIRefreshBegin_Lin_dormetra_cube_views_ptr_PtrFrameLayout_Handler")]
		public virtual unsafe void OnUIRefreshBegin (global::IN.Dormetra.Cube.Views.Ptr.PtrFrameLayout p0)
		{
			// Packs the single frame layout handle; null becomes IntPtr.Zero.
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Invokes the Java implementation; this is what runs when no managed override
				// replaces it.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onUIRefreshBegin.(Lin/dormetra/cube/views/ptr/PtrFrameLayout;)V", this, __args);
			} finally {
				// Holds the frame layout until the JNI call returns.
				global::System.GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Cached delegate for onUIRefreshComplete, filled on first request.
		/// </summary>
		static Delegate cb_onUIRefreshComplete_Lin_dormetra_cube_views_ptr_PtrFrameLayout_;
		/// <summary>
		/// Same lazy pattern as the other handlers, bound to n_OnUIRefreshComplete.
		/// </summary>
		static Delegate GetOnUIRefreshComplete_Lin_dormetra_cube_views_ptr_PtrFrameLayout_Handler () {
			if (cb_onUIRefreshComplete_Lin_dormetra_cube_views_ptr_PtrFrameLayout_ == null)
				cb_onUIRefreshComplete_Lin_dormetra_cube_views_ptr_PtrFrameLayout_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnUIRefreshComplete_Lin_dormetra_cube_views_ptr_PtrFrameLayout_);
			return cb_onUIRefreshComplete_Lin_dormetra_cube_views_ptr_PtrFrameLayout_;
		}

		/// <summary>
		/// Called from Java when the refresh completes; it wraps both references without taking
		/// ownership.
		/// </summary>
		static void n_OnUIRefreshComplete_Lin_dormetra_cube_views_ptr_PtrFrameLayout_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::IN.Dormetra.Cube.Views.Ptr.PtrClassicDefaultHeader __this = global::Java.Lang.Object.GetObject<global::IN.Dormetra.Cube.Views.Ptr.PtrClassicDefaultHeader> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::IN.Dormetra.Cube.Views.Ptr.PtrFrameLayout p0 = global::Java.Lang.Object.GetObject<global::IN.Dormetra.Cube.Views.Ptr.PtrFrameLayout> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// Dispatches virtually to OnUIRefreshComplete on the resolved peer.
			__this.OnUIRefreshComplete (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='in.dormetra.cube.views.ptr']/class[@name='PtrClassicDefaultHeader']/method[@name='onUIRefreshComplete' and count(parameter)=1 and parameter[1][@type='in.dormetra.cube.views.ptr.PtrFrameLayout']]"
		[global::Android.Runtime.Register ("onUIRefreshComplete", "(Lin/dormetra/cube/views/ptr/PtrFrameLayout;)V", "GetOnUIRefreshComplete_Lin_dormetra_cube_views_ptr_PtrFrameLayout_Handler")]
		public virtual unsafe void OnUIRefreshComplete (global::IN.Dormetra.Cube.Views.Ptr.PtrFrameLayout p0)
		{
			// One argument: the frame layout handle.
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Calls the Java onUIRefreshComplete by its name and signature key.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onUIRefreshComplete.(Lin/dormetra/cube/views/ptr/PtrFrameLayout;)V", this, __args);
			} finally {
				// Keeps p0 alive through the call even if it throws.
				global::System.GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Cached delegate for onUIRefreshPrepare.
		/// </summary>
		static Delegate cb_onUIRefreshPrepare_Lin_dormetra_cube_views_ptr_PtrFrameLayout_;
		/// <summary>
		/// Creates the delegate once; later calls return the same instance.
		/// </summary>
		static Delegate GetOnUIRefreshPrepare_Lin_dormetra_cube_views_ptr_PtrFrameLayout_Handler () {
			if (cb_onUIRefreshPrepare_Lin_dormetra_cube_views_ptr_PtrFrameLayout_ == null)
				cb_onUIRefreshPrepare_Lin_dormetra_cube_views_ptr_PtrFrameLayout_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnUIRefreshPrepare_Lin_dormetra_cube_views_ptr_PtrFrameLayout_);
			return cb_onUIRefreshPrepare_Lin_dormetra_cube_views_ptr_PtrFrameLayout_;
		}

		/// <summary>
		/// Java-to-managed bridge for onUIRefreshPrepare; it converts the raw handles to peers
		/// first.
		/// </summary>
		static void n_OnUIRefreshPrepare_Lin_dormetra_cube_views_ptr_PtrFrameLayout_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::IN.Dormetra.Cube.Views.Ptr.PtrClassicDefaultHeader __this = global::Java.Lang.Object.GetObject<global::IN.Dormetra.Cube.Views.Ptr.PtrClassicDefaultHeader> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::IN.Dormetra.Cube.Views.Ptr.PtrFrameLayout p0 = global::Java.Lang.Object.GetObject<global::IN.Dormetra.Cube.Views.Ptr.PtrFrameLayout> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// A managed override of OnUIRefreshPrepare, if present, runs here.
			__this.OnUIRefreshPrepare (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='in.dormetra.cube.views.ptr']/class[@name='PtrClassicDefaultHeader']/method[@name='onUIRefreshPrepare' and count(parameter)=1 and parameter[1][@type='in.dormetra.cube.views.ptr.PtrFrameLayout']]"
		[global::Android.Runtime.Register ("onUIRefreshPrepare", "(Lin/dormetra/cube/views/ptr/PtrFrameLayout;)V", "GetOnUIRefreshPrepare_Lin_dormetra_cube_views_ptr_PtrFrameLayout_Handler")]
		public virtual unsafe void OnUIRefreshPrepare (global::IN.Dormetra.Cube.Views.Ptr.PtrFrameLayout p0)
		{
			// Marshals the frame layout argument for the Java call.
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Invokes Java onUIRefreshPrepare with the single packed argument.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onUIRefreshPrepare.(Lin/dormetra/cube/views/ptr/PtrFrameLayout;)V", this, __args);
			} finally {
				// Releases the guard on p0 only after the Java method has returned.
				global::System.GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Cached delegate for onUIReset.
		/// </summary>
		static Delegate cb_onUIReset_Lin_dormetra_cube_views_ptr_PtrFrameLayout_;
		/// <summary>
		/// Builds the onUIReset delegate on first use.
		/// </summary>
		static Delegate GetOnUIReset_Lin_dormetra_cube_views_ptr_PtrFrameLayout_Handler () {
			if (cb_onUIReset_Lin_dormetra_cube_views_ptr_PtrFrameLayout_ == null)
				cb_onUIReset_Lin_dormetra_cube_views_ptr_PtrFrameLayout_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnUIReset_Lin_dormetra_cube_views_ptr_PtrFrameLayout_);
			return cb_onUIReset_Lin_dormetra_cube_views_ptr_PtrFrameLayout_;
		}

		/// <summary>
		/// Bridges Java's onUIReset into the managed virtual method.
		/// </summary>
		static void n_OnUIReset_Lin_dormetra_cube_views_ptr_PtrFrameLayout_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::IN.Dormetra.Cube.Views.Ptr.PtrClassicDefaultHeader __this = global::Java.Lang.Object.GetObject<global::IN.Dormetra.Cube.Views.Ptr.PtrClassicDefaultHeader> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::IN.Dormetra.Cube.Views.Ptr.PtrFrameLayout p0 = global::Java.Lang.Object.GetObject<global::IN.Dormetra.Cube.Views.Ptr.PtrFrameLayout> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// Virtual call on the resolved header peer.
			__this.OnUIReset (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='in.dormetra.cube.views.ptr']/class[@name='PtrClassicDefaultHeader']/method[@name='onUIReset' and count(parameter)=1 and parameter[1][@type='in.dormetra.cube.views.ptr.PtrFrameLayout']]"
		[global::Android.Runtime.Register ("onUIReset", "(Lin/dormetra/cube/views/ptr/PtrFrameLayout;)V", "GetOnUIReset_Lin_dormetra_cube_views_ptr_PtrFrameLayout_Handler")]
		public virtual unsafe void OnUIReset (global::IN.Dormetra.Cube.Views.Ptr.PtrFrameLayout p0)
		{
			// Packs the frame layout handle, or IntPtr.Zero for null.
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Calls the Java onUIReset implementation.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onUIReset.(Lin/dormetra/cube/views/ptr/PtrFrameLayout;)V", this, __args);
			} finally {
				// Keeps the frame layout reachable for the duration of the call.
				global::System.GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Cached delegate for setLastUpdateTimeKey.
		/// </summary>
		static Delegate cb_setLastUpdateTimeKey_Ljava_lang_String_;
		/// <summary>
		/// Wraps n_SetLastUpdateTimeKey once and reuses it.
		/// </summary>
		static Delegate GetSetLastUpdateTimeKey_Ljava_lang_String_Handler () {
			if (cb_setLastUpdateTimeKey_Ljava_lang_String_ == null)
				cb_setLastUpdateTimeKey_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetLastUpdateTimeKey_Ljava_lang_String_);
			return cb_setLastUpdateTimeKey_Ljava_lang_String_;
		}

		/// <summary>
		/// Receives a Java string handle from Java and converts it before calling the managed
		/// setter.
		/// </summary>
		static void n_SetLastUpdateTimeKey_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::IN.Dormetra.Cube.Views.Ptr.PtrClassicDefaultHeader __this = global::Java.Lang.Object.GetObject<global::IN.Dormetra.Cube.Views.Ptr.PtrClassicDefaultHeader> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// Copies the Java string into a .NET string. DoNotTransfer leaves the caller's local
			// reference for the caller to release.
			string p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.SetLastUpdateTimeKey (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='in.dormetra.cube.views.ptr']/class[@name='PtrClassicDefaultHeader']/method[@name='setLastUpdateTimeKey' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("setLastUpdateTimeKey", "(Ljava/lang/String;)V", "GetSetLastUpdateTimeKey_Ljava_lang_String_Handler")]
		public virtual unsafe void SetLastUpdateTimeKey (string p0)
		{
			// Creates a new JNI local reference holding a Java copy of p0; this method owns it and
			// must delete it.
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				// The Java string handle is passed directly, since it is already a JNI reference.
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setLastUpdateTimeKey.(Ljava/lang/String;)V", this, __args);
			} finally {
				// Deleting the local reference in finally frees it even if the Java call throws.
				// No KeepAlive is needed because Java received its own string copy.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Cached delegate for setLastUpdateTimeRelateObject.
		/// </summary>
		static Delegate cb_setLastUpdateTimeRelateObject_Ljava_lang_Object_;
		/// <summary>
		/// Creates the delegate on first request and returns the cached one thereafter.
		/// </summary>
		static Delegate GetSetLastUpdateTimeRelateObject_Ljava_lang_Object_Handler () {
			if (cb_setLastUpdateTimeRelateObject_Ljava_lang_Object_ == null)
				cb_setLastUpdateTimeRelateObject_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetLastUpdateTimeRelateObject_Ljava_lang_Object_);
			return cb_setLastUpdateTimeRelateObject_Ljava_lang_Object_;
		}

		/// <summary>
		/// Bridge for calls from Java; the argument can be any Java object, so it is wrapped as
		/// Java.Lang.Object.
		/// </summary>
		static void n_SetLastUpdateTimeRelateObject_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::IN.Dormetra.Cube.Views.Ptr.PtrClassicDefaultHeader __this = global::Java.Lang.Object.GetObject<global::IN.Dormetra.Cube.Views.Ptr.PtrClassicDefaultHeader> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Object p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// Virtual dispatch to the managed setter on the resolved peer.
			__this.SetLastUpdateTimeRelateObject (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='in.dormetra.cube.views.ptr']/class[@name='PtrClassicDefaultHeader']/method[@name='setLastUpdateTimeRelateObject' and count(parameter)=1 and parameter[1][@type='java.lang.Object']]"
		[global::Android.Runtime.Register ("setLastUpdateTimeRelateObject", "(Ljava/lang/Object;)V", "GetSetLastUpdateTimeRelateObject_Ljava_lang_Object_Handler")]
		public virtual unsafe void SetLastUpdateTimeRelateObject (global::Java.Lang.Object p0)
		{
			// Packs the object handle; a null p0 reaches Java as null.
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Calls the Java setter with the Object-typed signature, so any Java.Lang.Object
				// peer is accepted.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setLastUpdateTimeRelateObject.(Ljava/lang/Object;)V", this, __args);
			} finally {
				// Keeps p0 alive until Java has finished with its handle.
				global::System.GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Cached delegate for setRotateAniTime.
		/// </summary>
		static Delegate cb_setRotateAniTime_I;
		/// <summary>
		/// Lazily wraps n_SetRotateAniTime_I, whose parameter list has one int after the
		/// environment and this.
		/// </summary>
		static Delegate GetSetRotateAniTime_IHandler () {
			if (cb_setRotateAniTime_I == null)
				cb_setRotateAniTime_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetRotateAniTime_I);
			return cb_setRotateAniTime_I;
		}

		/// <summary>
		/// The int arrives already as a .NET value, so only the this handle needs resolving.
		/// </summary>
		static void n_SetRotateAniTime_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			// Resolves the peer and calls the virtual setter in one expression, since there is no
			// object argument to wrap.
			global::Java.Lang.Object.GetObject<global::IN.Dormetra.Cube.Views.Ptr.PtrClassicDefaultHeader> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer).SetRotateAniTime (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='in.dormetra.cube.views.ptr']/class[@name='PtrClassicDefaultHeader']/method[@name='setRotateAniTime' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("setRotateAniTime", "(I)V", "GetSetRotateAniTime_IHandler")]
		public virtual unsafe void SetRotateAniTime (int p0)
		{
			// There is no try/finally because the only argument is an int and no managed object or
			// local reference needs cleanup.
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			__args [0] = new global::Java.Interop.JniArgumentValue (p0);
			// Invokes Java setRotateAniTime with the int copied into the slot.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setRotateAniTime.(I)V", this, __args);
		}

		/// <summary>
		/// The JNI class name and managed type shared by every member above. Its method lookups are
		/// keyed by the "name.signature" strings used in each call, and it is initialized when the
		/// type is first used, before any of those calls can run.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("in/dormetra/cube/views/ptr/PtrClassicDefaultHeader", typeof (PtrClassicDefaultHeader));
	}
}
