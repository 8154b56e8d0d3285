/*
 * Exposes the Java view group in/dormetra/cube/views/ptr/PtrFrameLayout and its nested
 * LayoutParams class to C# through JNI, with one managed peer object standing for each Java
 * object. Constructors create the Java instance first and then attach its handle to the peer.
 * Members put their arguments into a stackalloc JniArgumentValue array and call the Java member by
 * a "name.signature" string through the static _members table; results come back as primitives or
 * as local references wrapped into peers. For the overridable members, Java calls back into static
 * n_ methods through delegates that the Get...Handler connectors named in each Register attribute
 * build lazily and cache in the cb_ fields, so overrides in a managed subclass run when Java
 * invokes them.
 */
using System;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using IN.Dormetra.Cube.Views.Ptr.Indicator;
using Java.Interop;

namespace IN.Dormetra.Cube.Views.Ptr {

	// Metadata.xml XPath class reference: path="/api/package[@name='in.dormetra.cube.views.ptr']/class[@name='PtrFrameLayout']"
	[Register ("in/dormetra/cube/views/ptr/PtrFrameLayout", DoNotGenerateAcw=true)]
	public class PtrFrameLayout : global::Android.Views.ViewGroup {

		// Metadata.xml XPath class reference: path="/api/package[@name='in.dormetra.cube.views.ptr']/class[@name='PtrFrameLayout.LayoutParams']"
		[Register ("in/dormetra/cube/views/ptr/PtrFrameLayout$LayoutParams", DoNotGenerateAcw=true)]
		public class LayoutParams : global::Android.Views.ViewGroup.MarginLayoutParams {
			/// <summary>
			/// The new modifier hides the inherited class_ref, so code inside LayoutParams gets the
			/// JNI class handle for PtrFrameLayout$LayoutParams instead of the base
			/// MarginLayoutParams class.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// The runtime uses this constructor to wrap a Java LayoutParams object that already
			/// exists; transfer says whether the wrapper takes over the passed reference or only
			/// copies it.
			/// </summary>
			protected LayoutParams (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// One table per managed type, keyed by the Java class name; it resolves and caches the
			/// class, method and field IDs that the "name.signature" strings below refer to.
			/// </summary>
			static readonly JniPeerMembers _members =  new XAPeerMembers ("in/dormetra/cube/views/ptr/PtrFrameLayout$LayoutParams", typeof (LayoutParams));

			/// <summary>
			/// Returning this type's table makes inherited peer code resolve members against the
			/// LayoutParams Java class rather than the base class.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Together with ThresholdType, this tells the runtime which Java class and managed
			/// type this wrapper covers, which it uses to choose between virtual and direct
			/// dispatch when a subclass instance calls these members.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// The managed type registered with _members, here LayoutParams itself.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='in.dormetra.cube.views.ptr']/class[@name='PtrFrameLayout.LayoutParams']/constructor[@name='PtrFrameLayout.LayoutParams' and count(parameter)=1 and parameter[1][@type='android.view.ViewGroup.LayoutParams']]"
			[Register (".ctor", "(Landroid/view/ViewGroup$LayoutParams;)V", "")]
			public unsafe LayoutParams (global::Android.Views.ViewGroup.LayoutParams p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// A non-zero handle means a Java object is already attached, for example when the
				// runtime activates this peer for an object Java created itself, so a second Java
				// object must not be made.
				if (Handle != IntPtr.Zero)
					return;

				// The try/finally makes KeepAlive run even when the Java constructor throws.
				try {
					// One stack slot per Java parameter; stackalloc avoids a heap allocation and
					// is the reason the constructor is marked unsafe.
					var __args = stackalloc JniArgumentValue [1];
					// A null argument is passed to Java as a null reference; otherwise only the
					// raw handle of p0 is passed, not the wrapper.
					__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((Java.Lang.Object)p0).Handle);
					// GetType() is passed so that a managed subclass gets a Java instance of its
					// own Java class, not a plain LayoutParams.
					var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/view/ViewGroup$LayoutParams;)V", GetType (), __args);
					// The handle is attached before FinishCreateInstance runs the Java
					// constructor, so that any callback made during construction can find this
					// peer; TransferLocalRef lets the wrapper take over and release the local
					// reference.
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					// Completes construction with the same signature and arguments used to start
					// it; the two calls must stay in this order around SetHandle.
					_members.InstanceMethods.FinishCreateInstance ("(Landroid/view/ViewGroup$LayoutParams;)V", this, __args);
				} finally {
					// Only p0's raw handle went to Java, so p0 is kept reachable until here;
					// otherwise it could be collected and its Java reference released while the
					// call still used it.
					GC.KeepAlive (p0);
				}
			}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='in.dormetra.cube.views.ptr']/class[@name='PtrFrameLayout.LayoutParams']/constructor[@name='PtrFrameLayout.LayoutParams' and count(parameter)=1 and parameter[1][@type='android.view.ViewGroup.MarginLayoutParams']]"
			[Register (".ctor", "(Landroid/view/ViewGroup$MarginLayoutParams;)V", "")]
			public unsafe LayoutParams (global::Android.Views.ViewGroup.MarginLayoutParams p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Same early return as the other constructors: an already attached handle means no
				// new Java object is created.
				if (Handle != IntPtr.Zero)
					return;

				// C# picks this overload when the argument's static type is MarginLayoutParams; on
				// the Java side the signature string selects the matching constructor.
				try {
					var __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((Java.Lang.Object)p0).Handle);
					// The signature here names ViewGroup$MarginLayoutParams, which is what
					// separates this Java constructor from the ViewGroup$LayoutParams one.
					var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/view/ViewGroup$MarginLayoutParams;)V", GetType (), __args);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("(Landroid/view/ViewGroup$MarginLayoutParams;)V", this, __args);
				} finally {
					// Keeps p0's wrapper alive until the Java constructor has returned.
					GC.KeepAlive (p0);
				}
			}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='in.dormetra.cube.views.ptr']/class[@name='PtrFrameLayout.LayoutParams']/constructor[@name='PtrFrameLayout.LayoutParams' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
			[Register (".ctor", "(II)V", "")]
			public unsafe LayoutParams (int p0, int p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// A non-zero handle means the Java object already exists, so no second one is
				// created.
				if (Handle != IntPtr.Zero)
					return;

				// Both arguments are plain ints, so there is no object to keep alive and no
				// try/finally is needed.
				var __args = stackalloc JniArgumentValue [2];
				// p0 goes into the first Java int parameter and p1 into the second, in the order
				// of the "(II)V" signature.
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
				// Creation starts for the runtime type, so a subclass of LayoutParams gets its own
				// Java class.
				var __r = _members.InstanceMethods.StartCreateInstance ("(II)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the Java (int, int) constructor on the instance that is now attached to
				// this peer.
				_members.InstanceMethods.FinishCreateInstance ("(II)V", this, __args);
			}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='in.dormetra.cube.views.ptr']/class[@name='PtrFrameLayout.LayoutParams']/constructor[@name='PtrFrameLayout.LayoutParams' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.util.AttributeSet']]"
			[Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;)V", "")]
			public unsafe LayoutParams (Context p0, IAttributeSet p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// An existing handle means this peer is already attached to a Java object.
				if (Handle != IntPtr.Zero)
					return;

				// Two object arguments, both kept alive in the finally block below.
				try {
					var __args = stackalloc JniArgumentValue [2];
					// Either argument may be null; each goes to Java as a null reference in that
					// case.
					__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((Java.Lang.Object)p0).Handle);
					__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((Java.Lang.Object)p1).Handle);
					// The signature string selects the Java constructor that takes a Context and
					// an AttributeSet.
					var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;)V", GetType (), __args);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;)V", this, __args);
				} finally {
					// Both wrappers stay reachable until the Java constructor has finished with
					// their handles.
					GC.KeepAlive (p0);
					GC.KeepAlive (p1);
				}
			}
		} // LayoutParams

		/// <summary>
		/// Each Register maps a constant to a Java static field of the same name; because these are
		/// C# consts, their values are compiled into callers and never read from Java at runtime.
		/// </summary>
		[Register ("PTR_STATUS_COMPLETE")]
		public const sbyte PtrStatusComplete = (sbyte) 4;

		/// <summary>
		/// The four status values are 1 to 4; sbyte matches Java's signed byte type, which is also
		/// the type of OnPositionChange's second parameter.
		/// </summary>
		[Register ("PTR_STATUS_INIT")]
		public const sbyte PtrStatusInit = (sbyte) 1;

		[Register ("PTR_STATUS_LOADING")]
		public const sbyte PtrStatusLoading = (sbyte) 3;

		[Register ("PTR_STATUS_PREPARE")]
		public const sbyte PtrStatusPrepare = (sbyte) 2;

		// Metadata.xml XPath field reference: path="/api/package[@name='in.dormetra.cube.views.ptr']/class[@name='PtrFrameLayout']/field[@name='DEBUG']"
		[Register ("DEBUG")]
		public static bool Debug {
			// Each read goes to the Java static boolean field DEBUG ("Z" is the JNI boolean
			// signature); nothing is cached on the C# side.
			get { return _members.StaticFields.GetBooleanValue ("DEBUG.Z"); }
			// Writing changes the one Java static field, so it affects every PtrFrameLayout in the
			// process.
			set { _members.StaticFields.SetValue ("DEBUG.Z", value); }
		}

		[Register ("LOG_TAG")]
		protected string LogTag {
			// Reads the Java String instance field; GetString turns it into a C# string and
			// releases the local reference it was given.
			get { return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("LOG_TAG.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef); }
			set {
				// NewString creates a local Java string reference that the field is then set to.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue ("LOG_TAG.Ljava/lang/String;", this, new JniObjectReference (native_value));
				} finally {
					// The local reference is deleted after the write because the field now refers
					// to the string on its own; skipping this would leak a local reference per
					// set.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		[Register ("mContent")]
		protected Android.Views.View MContent {
			// Wraps the local reference to the view held in the Java field; TransferLocalRef hands
			// its release to the wrapper, and a null field gives null.
			get { return Java.Lang.Object.GetObject<Android.Views.View> (_members.InstanceFields.GetObjectValue ("mContent.Landroid/view/View;", this).Handle, JniHandleOwnership.TransferLocalRef); }
			set {
				// ToLocalJniHandle makes a new local reference to the view's Java object for the
				// field write.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("mContent.Landroid/view/View;", this, new JniObjectReference (native_value));
				} finally {
					// The new local reference is freed after the write whether or not SetValue
					// threw.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
#pragma warning disable 0169
		/// <summary>
		/// One cached marshaling delegate per overridable Java member, each null until its
		/// Get...Handler connector first runs; the static fields let every instance share one
		/// delegate per member.
		/// </summary>
		static Delegate cb_getContentView;
		static Delegate cb_getDurationToClose;
		static Delegate cb_getDurationToCloseHeader;
		static Delegate cb_isEnabledNextPtrAtOnce;
		static Delegate cb_setEnabledNextPtrAtOnce_Z;
		static Delegate cb_getHeaderHeight;
		static Delegate cb_getHeaderView;
		static Delegate cb_setHeaderView_Landroid_view_View_;
		static Delegate cb_isAutoRefresh;
		static Delegate cb_isRefreshing;
		static Delegate cb_isKeepHeaderWhenRefresh;
		static Delegate cb_setKeepHeaderWhenRefresh_Z;
		static Delegate cb_getOffsetToKeepHeaderWhileLoading;
		static Delegate cb_setOffsetToKeepHeaderWhileLoading_I;
		static Delegate cb_getOffsetToRefresh;
		static Delegate cb_setOffsetToRefresh_I;
		static Delegate cb_isPinContent;
		static Delegate cb_setPinContent_Z;
		static Delegate cb_isPullToRefresh;
		static Delegate cb_setPullToRefresh_Z;
		static Delegate cb_getRatioOfHeaderToHeightRefresh;
		static Delegate cb_getResistance;
		static Delegate cb_setResistance_F;
		static Delegate cb_addPtrUIHandler_Lin_dormetra_cube_views_ptr_PtrUIHandler_;
		static Delegate cb_autoRefresh;
		static Delegate cb_autoRefresh_Z;
		static Delegate cb_autoRefresh_ZI;
		static Delegate cb_disableWhenHorizontalMove_Z;
		static Delegate cb_dispatchTouchEventSupper_Landroid_view_MotionEvent_;
		static Delegate cb_onLayout_ZIIII;
		static Delegate cb_onPositionChange_ZBLin_dormetra_cube_views_ptr_indicator_PtrIndicator_;
		static Delegate cb_onPtrScrollAbort;
		static Delegate cb_onPtrScrollFinish;
		static Delegate cb_removePtrUIHandler_Lin_dormetra_cube_views_ptr_PtrUIHandler_;
		static Delegate cb_setDurationToClose_I;
		static Delegate cb_setDurationToCloseHeader_I;
		static Delegate cb_setInterceptEventWhileWorking_Z;
		static Delegate cb_setLoadingMinTime_I;
		static Delegate cb_setPtrHandler_Lin_dormetra_cube_views_ptr_PtrHandler_;
		static Delegate cb_setPtrIndicator_Lin_dormetra_cube_views_ptr_indicator_PtrIndicator_;
		static Delegate cb_setRatioOfHeaderHeightToRefresh_F;
		static Delegate cb_setRefreshCompleteHook_Lin_dormetra_cube_views_ptr_PtrUIHandlerHook_;
#pragma warning restore 0169

		/// <summary>
		/// JNI class handle for in/dormetra/cube/views/ptr/PtrFrameLayout, resolved through
		/// _members.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// The runtime uses this constructor to wrap a Java PtrFrameLayout that already exists, for
		/// example one inflated from a layout; transfer says who owns the reference.
		/// </summary>
		protected PtrFrameLayout (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Shared lookup table for every Java member this class calls; the static fields and
		/// connectors below all use it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("in/dormetra/cube/views/ptr/PtrFrameLayout", typeof (PtrFrameLayout));

		/// <summary>
		/// Lets inherited peer code resolve members against the PtrFrameLayout Java class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Java class used, with ThresholdType, when the runtime decides how a call on a subclass
		/// instance is dispatched.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// The managed type registered with _members, here PtrFrameLayout.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='in.dormetra.cube.views.ptr']/class[@name='PtrFrameLayout']/constructor[@name='PtrFrameLayout' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.util.AttributeSet'] and parameter[3][@type='int']]"
		[Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;I)V", "")]
		public unsafe PtrFrameLayout (Context p0, IAttributeSet p1, int p2) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips Java creation when a handle is already attached, as when the runtime activates
			// this peer for a Java-created object.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Three slots: the Context, the attribute set and the int, in signature order.
				var __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((Java.Lang.Object)p0).Handle);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((Java.Lang.Object)p1).Handle);
				// The int is passed by value as a JNI int, so only the first two arguments need
				// KeepAlive.
				__args [2] = new JniArgumentValue (p2);
				// Starts creation for the runtime type, so a managed subclass of PtrFrameLayout
				// gets its own Java class.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;I)V", GetType (), __args);
				// Attaching before the Java constructor runs lets virtual calls made during
				// construction reach this peer's overrides.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;I)V", this, __args);
			} finally {
				// Keeps the Context and attribute set wrappers alive until the Java constructor
				// returns.
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='in.dormetra.cube.views.ptr']/class[@name='PtrFrameLayout']/constructor[@name='PtrFrameLayout' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe PtrFrameLayout (Context p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// An existing handle means no new Java view is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((Java.Lang.Object)p0).Handle);
				// The signature picks the Java constructor that takes only a Context.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;)V", this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='in.dormetra.cube.views.ptr']/class[@name='PtrFrameLayout']/constructor[@name='PtrFrameLayout' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.util.AttributeSet']]"
		[Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;)V", "")]
		public unsafe PtrFrameLayout (Context p0, IAttributeSet p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same early return as the other constructors.
			if (Handle != IntPtr.Zero)
				return;

			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((Java.Lang.Object)p0).Handle);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((Java.Lang.Object)p1).Handle);
				// The signature picks the Java constructor taking a Context and an AttributeSet.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;)V", this, __args);
			} finally {
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// Connector named in ContentView's Register attribute; the runtime calls it when
		/// registering native methods for a managed subclass, and it builds the delegate only on
		/// first use and reuses it after that.
		/// </summary>
		static Delegate GetGetContentViewHandler ()
		{
			// _JniMarshal_PP_L describes the callback shape: the two pointers (JNI environment and
			// Java this) in, an object reference out.
			if (cb_getContentView == null)
				cb_getContentView = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetContentView);
			return cb_getContentView;
		}

		/// <summary>
		/// Java calls this when getContentView runs on an instance whose Java class routes to
		/// managed code; it finds the peer for native__this without taking over that reference.
		/// </summary>
		static IntPtr n_GetContentView (IntPtr jnienv, IntPtr native__this)
		{
			// Reading the virtual ContentView lets a managed override supply the result;
			// ToLocalJniHandle gives Java a new local reference it can own, or null.
			return JNIEnv.ToLocalJniHandle (Java.Lang.Object.GetObject<PtrFrameLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ContentView);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='in.dormetra.cube.views.ptr']/class[@name='PtrFrameLayout']/method[@name='getContentView' and count(parameter)=0]"
		public virtual unsafe global::Android.Views.View ContentView {
			[Register ("getContentView", "()Landroid/view/View;", "GetGetContentViewHandler")]
			get {
				// null is passed for the arguments because getContentView takes none; the returned
				// local reference is handed to the wrapper, and a null Java result yields null.
				return Java.Lang.Object.GetObject<global::Android.Views.View> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getContentView.()Landroid/view/View;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Connector for getDurationToClose; _JniMarshal_PP_F marks a callback returning a Java
		/// float.
		/// </summary>
		static Delegate GetGetDurationToCloseHandler ()
		{
			if (cb_getDurationToClose == null)
				cb_getDurationToClose = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_F) n_GetDurationToClose);
			return cb_getDurationToClose;
		}

		/// <summary>
		/// Returns the managed DurationToClose, so an override in a subclass is what Java sees.
		/// </summary>
		static float n_GetDurationToClose (IntPtr jnienv, IntPtr native__this)
		{
			return Java.Lang.Object.GetObject<PtrFrameLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).DurationToClose;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='in.dormetra.cube.views.ptr']/class[@name='PtrFrameLayout']/method[@name='getDurationToClose' and count(parameter)=0]"
		public virtual unsafe float DurationToClose {
			[Register ("getDurationToClose", "()F", "GetGetDurationToCloseHandler")]
			get {
				// Reads a Java float ("()F"); the value is set through the separate
				// SetDurationToClose method, which takes an int.
				return _members.InstanceMethods.InvokeVirtualSingleMethod ("getDurationToClose.()F", this, null);
			}
		}

		/// <summary>
		/// Connector for getDurationToCloseHeader; _JniMarshal_PP_J marks a callback returning a
		/// Java long.
		/// </summary>
		static Delegate GetGetDurationToCloseHeaderHandler ()
		{
			if (cb_getDurationToCloseHeader == null)
				cb_getDurationToCloseHeader = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetDurationToCloseHeader);
			return cb_getDurationToCloseHeader;
		}

		/// <summary>
		/// Forwards to the managed DurationToCloseHeader so an override can answer Java's call.
		/// </summary>
		static long n_GetDurationToCloseHeader (IntPtr jnienv, IntPtr native__this)
		{
			return Java.Lang.Object.GetObject<PtrFrameLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).DurationToCloseHeader;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='in.dormetra.cube.views.ptr']/class[@name='PtrFrameLayout']/method[@name='getDurationToCloseHeader' and count(parameter)=0]"
		public virtual unsafe long DurationToCloseHeader {
			[Register ("getDurationToCloseHeader", "()J", "GetGetDurationToCloseHeaderHandler")]
			get {
				// Reads a Java long ("()J"); it is set through SetDurationToCloseHeader, which
				// takes an int.
				return _members.InstanceMethods.InvokeVirtualInt64Method ("getDurationToCloseHeader.()J", this, null);
			}
		}

		/// <summary>
		/// Connector for isEnabledNextPtrAtOnce; _JniMarshal_PP_Z marks a callback returning a Java
		/// boolean.
		/// </summary>
		static Delegate GetIsEnabledNextPtrAtOnceHandler ()
		{
			if (cb_isEnabledNextPtrAtOnce == null)
				cb_isEnabledNextPtrAtOnce = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsEnabledNextPtrAtOnce);
			return cb_isEnabledNextPtrAtOnce;
		}

		/// <summary>
		/// Reads the managed property so a subclass's getter override is used.
		/// </summary>
		static bool n_IsEnabledNextPtrAtOnce (IntPtr jnienv, IntPtr native__this)
		{
			return Java.Lang.Object.GetObject<PtrFrameLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).EnabledNextPtrAtOnce;
		}

		/// <summary>
		/// Connector for the setter; _JniMarshal_PPZ_V takes one boolean after the environment and
		/// this pointers and returns nothing.
		/// </summary>
		static Delegate GetSetEnabledNextPtrAtOnce_ZHandler ()
		{
			if (cb_setEnabledNextPtrAtOnce_Z == null)
				cb_setEnabledNextPtrAtOnce_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetEnabledNextPtrAtOnce_Z);
			return cb_setEnabledNextPtrAtOnce_Z;
		}

		/// <summary>
		/// Java's setter call arrives here and assigns the managed property, so a subclass's setter
		/// override runs.
		/// </summary>
		static void n_SetEnabledNextPtrAtOnce_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			Java.Lang.Object.GetObject<PtrFrameLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).EnabledNextPtrAtOnce = p0;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='in.dormetra.cube.views.ptr']/class[@name='PtrFrameLayout']/method[@name='isEnabledNextPtrAtOnce' and count(parameter)=0]"
		public virtual unsafe bool EnabledNextPtrAtOnce {
			// The getter and setter each have their own Java method and connector, so a subclass
			// may override either one.
			[Register ("isEnabledNextPtrAtOnce", "()Z", "GetIsEnabledNextPtrAtOnceHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isEnabledNextPtrAtOnce.()Z", this, null);
			}
			[Register ("setEnabledNextPtrAtOnce", "(Z)V", "GetSetEnabledNextPtrAtOnce_ZHandler")]
			set {
				// A bool needs no KeepAlive, so the setter has no try/finally.
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setEnabledNextPtrAtOnce.(Z)V", this, __args);
			}
		}

		/// <summary>
		/// Connector for getHeaderHeight; _JniMarshal_PP_I marks a callback returning a Java int.
		/// </summary>
		static Delegate GetGetHeaderHeightHandler ()
		{
			if (cb_getHeaderHeight == null)
				cb_getHeaderHeight = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetHeaderHeight);
			return cb_getHeaderHeight;
		}

		/// <summary>
		/// Forwards to the managed HeaderHeight so an override supplies the int.
		/// </summary>
		static int n_GetHeaderHeight (IntPtr jnienv, IntPtr native__this)
		{
			return Java.Lang.Object.GetObject<PtrFrameLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).HeaderHeight;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='in.dormetra.cube.views.ptr']/class[@name='PtrFrameLayout']/method[@name='getHeaderHeight' and count(parameter)=0]"
		public virtual unsafe int HeaderHeight {
			[Register ("getHeaderHeight", "()I", "GetGetHeaderHeightHandler")]
			get {
				// Read-only here: only the Java getter is mapped.
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getHeaderHeight.()I", this, null);
			}
		}

		/// <summary>
		/// Connector for getHeaderView; the callback returns an object reference.
		/// </summary>
		static Delegate GetGetHeaderViewHandler ()
		{
			if (cb_getHeaderView == null)
				cb_getHeaderView = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetHeaderView);
			return cb_getHeaderView;
		}

		/// <summary>
		/// Returns a new local reference to the managed HeaderView's Java object, or null if it is
		/// null.
		/// </summary>
		static IntPtr n_GetHeaderView (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (Java.Lang.Object.GetObject<PtrFrameLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).HeaderView);
		}

		/// <summary>
		/// Connector for setHeaderView; _JniMarshal_PPL_V takes one object reference and returns
		/// nothing.
		/// </summary>
		static Delegate GetSetHeaderView_Landroid_view_View_Handler ()
		{
			if (cb_setHeaderView_Landroid_view_View_ == null)
				cb_setHeaderView_Landroid_view_View_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetHeaderView_Landroid_view_View_);
			return cb_setHeaderView_Landroid_view_View_;
		}

		static void n_SetHeaderView_Landroid_view_View_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// Both the instance and the argument are looked up with DoNotTransfer because these
			// references belong to the Java caller.
			PtrFrameLayout __this = Java.Lang.Object.GetObject<PtrFrameLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A null native_p0 gives a null view, which is then assigned as is.
			global::Android.Views.View p0 = Java.Lang.Object.GetObject<global::Android.Views.View> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Assigning the property, not calling Java directly, is what lets a managed setter
			// override run.
			__this.HeaderView = p0;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='in.dormetra.cube.views.ptr']/class[@name='PtrFrameLayout']/method[@name='getHeaderView' and count(parameter)=0]"
		public virtual unsafe global::Android.Views.View HeaderView {
			[Register ("getHeaderView", "()Landroid/view/View;", "GetGetHeaderViewHandler")]
			get {
				// The returned local reference is handed to the wrapper; a null Java result gives
				// null.
				return Java.Lang.Object.GetObject<global::Android.Views.View> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getHeaderView.()Landroid/view/View;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setHeaderView", "(Landroid/view/View;)V", "GetSetHeaderView_Landroid_view_View_Handler")]
			set {
				try {
					var __args = stackalloc JniArgumentValue [1];
					// null is passed on to setHeaderView as a null reference; whatever Java does
					// with it is up to the Java method.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((Java.Lang.Object)value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setHeaderView.(Landroid/view/View;)V", this, __args);
				} finally {
					// Keeps the view wrapper alive until Java has finished using its handle.
					GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Connector for isAutoRefresh, returning a Java boolean.
		/// </summary>
		static Delegate GetIsAutoRefreshHandler ()
		{
			if (cb_isAutoRefresh == null)
				cb_isAutoRefresh = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsAutoRefresh);
			return cb_isAutoRefresh;
		}

		/// <summary>
		/// Forwards to the managed IsAutoRefresh so an override can answer.
		/// </summary>
		static bool n_IsAutoRefresh (IntPtr jnienv, IntPtr native__this)
		{
			return Java.Lang.Object.GetObject<PtrFrameLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).IsAutoRefresh;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='in.dormetra.cube.views.ptr']/class[@name='PtrFrameLayout']/method[@name='isAutoRefresh' and count(parameter)=0]"
		public virtual unsafe bool IsAutoRefresh {
			[Register ("isAutoRefresh", "()Z", "GetIsAutoRefreshHandler")]
			get {
				// Read-only: there is no Java setter mapped for this flag.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isAutoRefresh.()Z", this, null);
			}
		}

		/// <summary>
		/// Connector for isRefreshing, returning a Java boolean.
		/// </summary>
		static Delegate GetIsRefreshingHandler ()
		{
			if (cb_isRefreshing == null)
				cb_isRefreshing = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsRefreshing);
			return cb_isRefreshing;
		}

		/// <summary>
		/// Forwards to the managed IsRefreshing so an override can answer Java.
		/// </summary>
		static bool n_IsRefreshing (IntPtr jnienv, IntPtr native__this)
		{
			return Java.Lang.Object.GetObject<PtrFrameLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).IsRefreshing;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='in.dormetra.cube.views.ptr']/class[@name='PtrFrameLayout']/method[@name='isRefreshing' and count(parameter)=0]"
		public virtual unsafe bool IsRefreshing {
			[Register ("isRefreshing", "()Z", "GetIsRefreshingHandler")]
			get {
				// Asks the Java object each time; nothing is cached here.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isRefreshing.()Z", this, null);
			}
		}

		/// <summary>
		/// Connector for isKeepHeaderWhenRefresh, returning a Java boolean.
		/// </summary>
		static Delegate GetIsKeepHeaderWhenRefreshHandler ()
		{
			if (cb_isKeepHeaderWhenRefresh == null)
				cb_isKeepHeaderWhenRefresh = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsKeepHeaderWhenRefresh);
			return cb_isKeepHeaderWhenRefresh;
		}

		/// <summary>
		/// Uses the managed getter so a subclass override is what Java sees.
		/// </summary>
		static bool n_IsKeepHeaderWhenRefresh (IntPtr jnienv, IntPtr native__this)
		{
			return Java.Lang.Object.GetObject<PtrFrameLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).KeepHeaderWhenRefresh;
		}

		/// <summary>
		/// Connector for setKeepHeaderWhenRefresh, taking one boolean.
		/// </summary>
		static Delegate GetSetKeepHeaderWhenRefresh_ZHandler ()
		{
			if (cb_setKeepHeaderWhenRefresh_Z == null)
				cb_setKeepHeaderWhenRefresh_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetKeepHeaderWhenRefresh_Z);
			return cb_setKeepHeaderWhenRefresh_Z;
		}

		/// <summary>
		/// Assigns the managed property so a setter override runs.
		/// </summary>
		static void n_SetKeepHeaderWhenRefresh_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			Java.Lang.Object.GetObject<PtrFrameLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).KeepHeaderWhenRefresh = p0;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='in.dormetra.cube.views.ptr']/class[@name='PtrFrameLayout']/method[@name='isKeepHeaderWhenRefresh' and count(parameter)=0]"
		public virtual unsafe bool KeepHeaderWhenRefresh {
			[Register ("isKeepHeaderWhenRefresh", "()Z", "GetIsKeepHeaderWhenRefreshHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isKeepHeaderWhenRefresh.()Z", this, null);
			}
			[Register ("setKeepHeaderWhenRefresh", "(Z)V", "GetSetKeepHeaderWhenRefresh_ZHandler")]
			set {
				// The new value goes to Java as a JNI boolean in the single argument slot.
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setKeepHeaderWhenRefresh.(Z)V", this, __args);
			}
		}

		/// <summary>
		/// Connector for getOffsetToKeepHeaderWhileLoading, returning a Java int.
		/// </summary>
		static Delegate GetGetOffsetToKeepHeaderWhileLoadingHandler ()
		{
			if (cb_getOffsetToKeepHeaderWhileLoading == null)
				cb_getOffsetToKeepHeaderWhileLoading = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetOffsetToKeepHeaderWhileLoading);
			return cb_getOffsetToKeepHeaderWhileLoading;
		}

		/// <summary>
		/// Forwards to the managed getter.
		/// </summary>
		static int n_GetOffsetToKeepHeaderWhileLoading (IntPtr jnienv, IntPtr native__this)
		{
			return Java.Lang.Object.GetObject<PtrFrameLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).OffsetToKeepHeaderWhileLoading;
		}

		/// <summary>
		/// Connector for the int setter; _JniMarshal_PPI_V takes one int and returns nothing.
		/// </summary>
		static Delegate GetSetOffsetToKeepHeaderWhileLoading_IHandler ()
		{
			if (cb_setOffsetToKeepHeaderWhileLoading_I == null)
				cb_setOffsetToKeepHeaderWhileLoading_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetOffsetToKeepHeaderWhileLoading_I);
			return cb_setOffsetToKeepHeaderWhileLoading_I;
		}

		/// <summary>
		/// Assigns the managed property so a subclass setter is used.
		/// </summary>
		static void n_SetOffsetToKeepHeaderWhileLoading_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			Java.Lang.Object.GetObject<PtrFrameLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).OffsetToKeepHeaderWhileLoading = p0;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='in.dormetra.cube.views.ptr']/class[@name='PtrFrameLayout']/method[@name='getOffsetToKeepHeaderWhileLoading' and count(parameter)=0]"
		public virtual unsafe int OffsetToKeepHeaderWhileLoading {
			[Register ("getOffsetToKeepHeaderWhileLoading", "()I", "GetGetOffsetToKeepHeaderWhileLoadingHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getOffsetToKeepHeaderWhileLoading.()I", this, null);
			}
			[Register ("setOffsetToKeepHeaderWhileLoading", "(I)V", "GetSetOffsetToKeepHeaderWhileLoading_IHandler")]
			set {
				// The int is passed to Java unchanged; no range check happens on the C# side.
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setOffsetToKeepHeaderWhileLoading.(I)V", this, __args);
			}
		}

		/// <summary>
		/// Connector for getOffsetToRefresh, returning a Java int.
		/// </summary>
		static Delegate GetGetOffsetToRefreshHandler ()
		{
			if (cb_getOffsetToRefresh == null)
				cb_getOffsetToRefresh = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetOffsetToRefresh);
			return cb_getOffsetToRefresh;
		}

		/// <summary>
		/// Forwards to the managed OffsetToRefresh.
		/// </summary>
		static int n_GetOffsetToRefresh (IntPtr jnienv, IntPtr native__this)
		{
			return Java.Lang.Object.GetObject<PtrFrameLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).OffsetToRefresh;
		}

		/// <summary>
		/// Connector for setOffsetToRefresh, taking one int.
		/// </summary>
		static Delegate GetSetOffsetToRefresh_IHandler ()
		{
			if (cb_setOffsetToRefresh_I == null)
				cb_setOffsetToRefresh_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetOffsetToRefresh_I);
			return cb_setOffsetToRefresh_I;
		}

		/// <summary>
		/// Assigns the managed property so an override setter runs.
		/// </summary>
		static void n_SetOffsetToRefresh_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			Java.Lang.Object.GetObject<PtrFrameLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).OffsetToRefresh = p0;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='in.dormetra.cube.views.ptr']/class[@name='PtrFrameLayout']/method[@name='getOffsetToRefresh' and count(parameter)=0]"
		public virtual unsafe int OffsetToRefresh {
			[Register ("getOffsetToRefresh", "()I", "GetGetOffsetToRefreshHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getOffsetToRefresh.()I", this, null);
			}
			[Register ("setOffsetToRefresh", "(I)V", "GetSetOffsetToRefresh_IHandler")]
			set {
				// Passes the value as is; any limits on it would come from the Java method.
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setOffsetToRefresh.(I)V", this, __args);
			}
		}

		/// <summary>
		/// Connector for isPinContent, returning a Java boolean.
		/// </summary>
		static Delegate GetIsPinContentHandler ()
		{
			if (cb_isPinContent == null)
				cb_isPinContent = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsPinContent);
			return cb_isPinContent;
		}

		/// <summary>
		/// Forwards to the managed PinContent getter.
		/// </summary>
		static bool n_IsPinContent (IntPtr jnienv, IntPtr native__this)
		{
			return Java.Lang.Object.GetObject<PtrFrameLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).PinContent;
		}

		/// <summary>
		/// Connector for setPinContent, taking one boolean.
		/// </summary>
		static Delegate GetSetPinContent_ZHandler ()
		{
			if (cb_setPinContent_Z == null)
				cb_setPinContent_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetPinContent_Z);
			return cb_setPinContent_Z;
		}

		/// <summary>
		/// Assigns the managed property so a subclass setter runs.
		/// </summary>
		static void n_SetPinContent_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			Java.Lang.Object.GetObject<PtrFrameLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).PinContent = p0;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='in.dormetra.cube.views.ptr']/class[@name='PtrFrameLayout']/method[@name='isPinContent' and count(parameter)=0]"
		public virtual unsafe bool PinContent {
			[Register ("isPinContent", "()Z", "GetIsPinContentHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isPinContent.()Z", this, null);
			}
			[Register ("setPinContent", "(Z)V", "GetSetPinContent_ZHandler")]
			set {
				// The flag goes to Java as a JNI boolean.
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setPinContent.(Z)V", this, __args);
			}
		}

		/// <summary>
		/// Connector for isPullToRefresh, returning a Java boolean.
		/// </summary>
		static Delegate GetIsPullToRefreshHandler ()
		{
			if (cb_isPullToRefresh == null)
				cb_isPullToRefresh = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsPullToRefresh);
			return cb_isPullToRefresh;
		}

		/// <summary>
		/// Forwards to the managed PullToRefresh getter.
		/// </summary>
		static bool n_IsPullToRefresh (IntPtr jnienv, IntPtr native__this)
		{
			return Java.Lang.Object.GetObject<PtrFrameLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).PullToRefresh;
		}

		/// <summary>
		/// Connector for setPullToRefresh, taking one boolean.
		/// </summary>
		static Delegate GetSetPullToRefresh_ZHandler ()
		{
			if (cb_setPullToRefresh_Z == null)
				cb_setPullToRefresh_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetPullToRefresh_Z);
			return cb_setPullToRefresh_Z;
		}

		/// <summary>
		/// Assigns the managed property so an override setter runs.
		/// </summary>
		static void n_SetPullToRefresh_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			Java.Lang.Object.GetObject<PtrFrameLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).PullToRefresh = p0;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='in.dormetra.cube.views.ptr']/class[@name='PtrFrameLayout']/method[@name='isPullToRefresh' and count(parameter)=0]"
		public virtual unsafe bool PullToRefresh {
			[Register ("isPullToRefresh", "()Z", "GetIsPullToRefreshHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isPullToRefresh.()Z", this, null);
			}
			[Register ("setPullToRefresh", "(Z)V", "GetSetPullToRefresh_ZHandler")]
			set {
				// The flag goes to Java as a JNI boolean.
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setPullToRefresh.(Z)V", this, __args);
			}
		}

		/// <summary>
		/// Connector for getRatioOfHeaderToHeightRefresh, returning a Java float.
		/// </summary>
		static Delegate GetGetRatioOfHeaderToHeightRefreshHandler ()
		{
			if (cb_getRatioOfHeaderToHeightRefresh == null)
				cb_getRatioOfHeaderToHeightRefresh = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_F) n_GetRatioOfHeaderToHeightRefresh);
			return cb_getRatioOfHeaderToHeightRefresh;
		}

		/// <summary>
		/// Forwards to the managed getter so an override supplies the float.
		/// </summary>
		static float n_GetRatioOfHeaderToHeightRefresh (IntPtr jnienv, IntPtr native__this)
		{
			return Java.Lang.Object.GetObject<PtrFrameLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).RatioOfHeaderToHeightRefresh;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='in.dormetra.cube.views.ptr']/class[@name='PtrFrameLayout']/method[@name='getRatioOfHeaderToHeightRefresh' and count(parameter)=0]"
		public virtual unsafe float RatioOfHeaderToHeightRefresh {
			[Register ("getRatioOfHeaderToHeightRefresh", "()F", "GetGetRatioOfHeaderToHeightRefreshHandler")]
			get {
				// Read-only here; the value is written through the separate method
				// SetRatioOfHeaderHeightToRefresh, whose Java name differs from this getter's.
				return _members.InstanceMethods.InvokeVirtualSingleMethod ("getRatioOfHeaderToHeightRefresh.()F", this, null);
			}
		}

		/// <summary>
		/// Connector for getResistance, returning a Java float.
		/// </summary>
		static Delegate GetGetResistanceHandler ()
		{
			if (cb_getResistance == null)
				cb_getResistance = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_F) n_GetResistance);
			return cb_getResistance;
		}

		/// <summary>
		/// Forwards to the managed Resistance getter.
		/// </summary>
		static float n_GetResistance (IntPtr jnienv, IntPtr native__this)
		{
			return Java.Lang.Object.GetObject<PtrFrameLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Resistance;
		}

		/// <summary>
		/// Connector for setResistance; _JniMarshal_PPF_V takes one float.
		/// </summary>
		static Delegate GetSetResistance_FHandler ()
		{
			if (cb_setResistance_F == null)
				cb_setResistance_F = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPF_V) n_SetResistance_F);
			return cb_setResistance_F;
		}

		/// <summary>
		/// Assigns the managed property so a subclass setter runs.
		/// </summary>
		static void n_SetResistance_F (IntPtr jnienv, IntPtr native__this, float p0)
		{
			Java.Lang.Object.GetObject<PtrFrameLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Resistance = p0;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='in.dormetra.cube.views.ptr']/class[@name='PtrFrameLayout']/method[@name='getResistance' and count(parameter)=0]"
		public virtual unsafe float Resistance {
			[Register ("getResistance", "()F", "GetGetResistanceHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualSingleMethod ("getResistance.()F", this, null);
			}
			[Register ("setResistance", "(F)V", "GetSetResistance_FHandler")]
			set {
				// The float goes to Java unchanged; no validation happens on the C# side.
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setResistance.(F)V", this, __args);
			}
		}

		/// <summary>
		/// Connector for addPtrUIHandler, taking one object reference.
		/// </summary>
		static Delegate GetAddPtrUIHandler_Lin_dormetra_cube_views_ptr_PtrUIHandler_Handler ()
		{
			if (cb_addPtrUIHandler_Lin_dormetra_cube_views_ptr_PtrUIHandler_ == null)
				cb_addPtrUIHandler_Lin_dormetra_cube_views_ptr_PtrUIHandler_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_AddPtrUIHandler_Lin_dormetra_cube_views_ptr_PtrUIHandler_);
			return cb_addPtrUIHandler_Lin_dormetra_cube_views_ptr_PtrUIHandler_;
		}

		/// <summary>
		/// Java calls this when addPtrUIHandler reaches managed code on a subclass instance.
		/// </summary>
		static void n_AddPtrUIHandler_Lin_dormetra_cube_views_ptr_PtrUIHandler_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			PtrFrameLayout __this = Java.Lang.Object.GetObject<PtrFrameLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java handler reference is wrapped as IPtrUIHandler without taking ownership; a
			// null reference gives null.
			global::IN.Dormetra.Cube.Views.Ptr.IPtrUIHandler p0 = Java.Lang.Object.GetObject<global::IN.Dormetra.Cube.Views.Ptr.IPtrUIHandler> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Calls the virtual managed method so an override receives the handler.
			__this.AddPtrUIHandler (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='in.dormetra.cube.views.ptr']/class[@name='PtrFrameLayout']/method[@name='addPtrUIHandler' and count(parameter)=1 and parameter[1][@type='in.dormetra.cube.views.ptr.PtrUIHandler']]"
		[Register ("addPtrUIHandler", "(Lin/dormetra/cube/views/ptr/PtrUIHandler;)V", "GetAddPtrUIHandler_Lin_dormetra_cube_views_ptr_PtrUIHandler_Handler")]
		public virtual unsafe void AddPtrUIHandler (global::IN.Dormetra.Cube.Views.Ptr.IPtrUIHandler p0)
		{
			try {
				var __args = stackalloc JniArgumentValue [1];
				// The handler is cast to Java.Lang.Object to reach its handle, so a non-null
				// argument must be a Java.Lang.Object; any other IPtrUIHandler implementation
				// makes the cast throw InvalidCastException.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("addPtrUIHandler.(Lin/dormetra/cube/views/ptr/PtrUIHandler;)V", this, __args);
			} finally {
				// Keeps the handler wrapper alive until Java has its own reference or has
				// returned.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Connector for the no-argument autoRefresh; each of the three Java overloads has its own
		/// connector and cached delegate.
		/// </summary>
		static Delegate GetAutoRefreshHandler ()
		{
			if (cb_autoRefresh == null)
				cb_autoRefresh = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_AutoRefresh);
			return cb_autoRefresh;
		}

		/// <summary>
		/// Calls the managed no-argument AutoRefresh so an override of this overload runs.
		/// </summary>
		static void n_AutoRefresh (IntPtr jnienv, IntPtr native__this)
		{
			Java.Lang.Object.GetObject<PtrFrameLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).AutoRefresh ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='in.dormetra.cube.views.ptr']/class[@name='PtrFrameLayout']/method[@name='autoRefresh' and count(parameter)=0]"
		[Register ("autoRefresh", "()V", "GetAutoRefreshHandler")]
		public virtual unsafe void AutoRefresh ()
		{
			// No arguments, so null is passed; Java picks the overload by the "()V" signature.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("autoRefresh.()V", this, null);
		}

		/// <summary>
		/// Connector for autoRefresh(boolean).
		/// </summary>
		static Delegate GetAutoRefresh_ZHandler ()
		{
			if (cb_autoRefresh_Z == null)
				cb_autoRefresh_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_AutoRefresh_Z);
			return cb_autoRefresh_Z;
		}

		/// <summary>
		/// Calls the managed one-argument overload; the other overloads are not involved.
		/// </summary>
		static void n_AutoRefresh_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			Java.Lang.Object.GetObject<PtrFrameLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).AutoRefresh (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='in.dormetra.cube.views.ptr']/class[@name='PtrFrameLayout']/method[@name='autoRefresh' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("autoRefresh", "(Z)V", "GetAutoRefresh_ZHandler")]
		public virtual unsafe void AutoRefresh (bool p0)
		{
			// The boolean fills the one slot for the "(Z)V" overload.
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("autoRefresh.(Z)V", this, __args);
		}

		/// <summary>
		/// Connector for autoRefresh(boolean, int); _JniMarshal_PPZI_V takes a boolean then an int.
		/// </summary>
		static Delegate GetAutoRefresh_ZIHandler ()
		{
			if (cb_autoRefresh_ZI == null)
				cb_autoRefresh_ZI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZI_V) n_AutoRefresh_ZI);
			return cb_autoRefresh_ZI;
		}

		/// <summary>
		/// Passes both values through to the managed two-argument overload.
		/// </summary>
		static void n_AutoRefresh_ZI (IntPtr jnienv, IntPtr native__this, bool p0, int p1)
		{
			Java.Lang.Object.GetObject<PtrFrameLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).AutoRefresh (p0, p1);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='in.dormetra.cube.views.ptr']/class[@name='PtrFrameLayout']/method[@name='autoRefresh' and count(parameter)=2 and parameter[1][@type='boolean'] and parameter[2][@type='int']]"
		[Register ("autoRefresh", "(ZI)V", "GetAutoRefresh_ZIHandler")]
		public virtual unsafe void AutoRefresh (bool p0, int p1)
		{
			// Slots follow the "(ZI)V" order: the boolean first, then the int.
			var __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("autoRefresh.(ZI)V", this, __args);
		}

		/// <summary>
		/// Connector for disableWhenHorizontalMove, taking one boolean.
		/// </summary>
		static Delegate GetDisableWhenHorizontalMove_ZHandler ()
		{
			if (cb_disableWhenHorizontalMove_Z == null)
				cb_disableWhenHorizontalMove_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_DisableWhenHorizontalMove_Z);
			return cb_disableWhenHorizontalMove_Z;
		}

		/// <summary>
		/// Calls the managed method so a subclass override runs.
		/// </summary>
		static void n_DisableWhenHorizontalMove_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			Java.Lang.Object.GetObject<PtrFrameLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).DisableWhenHorizontalMove (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='in.dormetra.cube.views.ptr']/class[@name='PtrFrameLayout']/method[@name='disableWhenHorizontalMove' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("disableWhenHorizontalMove", "(Z)V", "GetDisableWhenHorizontalMove_ZHandler")]
		public virtual unsafe void DisableWhenHorizontalMove (bool p0)
		{
			// The flag is passed to Java as a JNI boolean.
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("disableWhenHorizontalMove.(Z)V", this, __args);
		}

		/// <summary>
		/// Connector for dispatchTouchEventSupper; _JniMarshal_PPL_Z takes an object reference and
		/// returns a boolean.
		/// </summary>
		static Delegate GetDispatchTouchEventSupper_Landroid_view_MotionEvent_Handler ()
		{
			if (cb_dispatchTouchEventSupper_Landroid_view_MotionEvent_ == null)
				cb_dispatchTouchEventSupper_Landroid_view_MotionEvent_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_DispatchTouchEventSupper_Landroid_view_MotionEvent_);
			return cb_dispatchTouchEventSupper_Landroid_view_MotionEvent_;
		}

		/// <summary>
		/// Wraps the Java MotionEvent without taking ownership, calls the virtual managed method
		/// and hands its boolean back to Java.
		/// </summary>
		static bool n_DispatchTouchEventSupper_Landroid_view_MotionEvent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			PtrFrameLayout __this = Java.Lang.Object.GetObject<PtrFrameLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Views.MotionEvent p0 = Java.Lang.Object.GetObject<global::Android.Views.MotionEvent> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Going through the virtual method lets a subclass's override decide the result.
			bool __result = __this.DispatchTouchEventSupper (p0);
			return __result;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='in.dormetra.cube.views.ptr']/class[@name='PtrFrameLayout']/method[@name='dispatchTouchEventSupper' and count(parameter)=1 and parameter[1][@type='android.view.MotionEvent']]"
		[Register ("dispatchTouchEventSupper", "(Landroid/view/MotionEvent;)Z", "GetDispatchTouchEventSupper_Landroid_view_MotionEvent_Handler")]
		public virtual unsafe bool DispatchTouchEventSupper (global::Android.Views.MotionEvent p0)
		{
			try {
				var __args = stackalloc JniArgumentValue [1];
				// A null event is passed to Java as a null reference.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((Java.Lang.Object)p0).Handle);
				// The result is returned from inside the try; the finally block still runs after
				// the Java call.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("dispatchTouchEventSupper.(Landroid/view/MotionEvent;)Z", this, __args);
			} finally {
				// Keeps the event wrapper alive until the Java call has returned.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Connector for onLayout; the callback shape is a boolean followed by four ints.
		/// </summary>
		static Delegate GetOnLayout_ZIIIIHandler ()
		{
			if (cb_onLayout_ZIIII == null)
				cb_onLayout_ZIIII = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZIIII_V) n_OnLayout_ZIIII);
			return cb_onLayout_ZIIII;
		}

		/// <summary>
		/// When Java lays out a managed subclass, the call comes here and reaches the C# OnLayout
		/// override.
		/// </summary>
		static void n_OnLayout_ZIIII (IntPtr jnienv, IntPtr native__this, bool p0, int p1, int p2, int p3, int p4)
		{
			// The five values are passed through in the same order Java supplied them.
			Java.Lang.Object.GetObject<PtrFrameLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).OnLayout (p0, p1, p2, p3, p4);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='in.dormetra.cube.views.ptr']/class[@name='PtrFrameLayout']/method[@name='onLayout' and count(parameter)=5 and parameter[1][@type='boolean'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='int']]"
		[Register ("onLayout", "(ZIIII)V", "GetOnLayout_ZIIIIHandler")]
		protected override unsafe void OnLayout (bool p0, int p1, int p2, int p3, int p4)
		{
			// Five slots, one boolean and four ints, in the order of the "(ZIIII)V" signature.
			var __args = stackalloc JniArgumentValue [5];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			__args [2] = new JniArgumentValue (p2);
			__args [3] = new JniArgumentValue (p3);
			__args [4] = new JniArgumentValue (p4);
			// OnLayout is abstract on ViewGroup, so this override supplies the layout by running
			// the Java class's onLayout.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("onLayout.(ZIIII)V", this, __args);
		}

		/// <summary>
		/// Connector for onPositionChange; _JniMarshal_PPZBL_V takes a boolean, a byte and an
		/// object reference.
		/// </summary>
		static Delegate GetOnPositionChange_ZBLin_dormetra_cube_views_ptr_indicator_PtrIndicator_Handler ()
		{
			if (cb_onPositionChange_ZBLin_dormetra_cube_views_ptr_indicator_PtrIndicator_ == null)
				cb_onPositionChange_ZBLin_dormetra_cube_views_ptr_indicator_PtrIndicator_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZBL_V) n_OnPositionChange_ZBLin_dormetra_cube_views_ptr_indicator_PtrIndicator_);
			return cb_onPositionChange_ZBLin_dormetra_cube_views_ptr_indicator_PtrIndicator_;
		}

		/// <summary>
		/// p1 arrives as sbyte because Java bytes are signed.
		/// </summary>
		static void n_OnPositionChange_ZBLin_dormetra_cube_views_ptr_indicator_PtrIndicator_ (IntPtr jnienv, IntPtr native__this, bool p0, sbyte p1, IntPtr native_p2)
		{
			PtrFrameLayout __this = Java.Lang.Object.GetObject<PtrFrameLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The indicator reference is wrapped without ownership; a null reference gives null.
			global::IN.Dormetra.Cube.Views.Ptr.Indicator.PtrIndicator p2 = Java.Lang.Object.GetObject<global::IN.Dormetra.Cube.Views.Ptr.Indicator.PtrIndicator> (native_p2, JniHandleOwnership.DoNotTransfer);
			// Calls the virtual managed method so a subclass sees each position change.
			__this.OnPositionChange (p0, p1, p2);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='in.dormetra.cube.views.ptr']/class[@name='PtrFrameLayout']/method[@name='onPositionChange' and count(parameter)=3 and parameter[1][@type='boolean'] and parameter[2][@type='byte'] and parameter[3][@type='in.dormetra.cube.views.ptr.indicator.PtrIndicator']]"
		[Register ("onPositionChange", "(ZBLin/dormetra/cube/views/ptr/indicator/PtrIndicator;)V", "GetOnPositionChange_ZBLin_dormetra_cube_views_ptr_indicator_PtrIndicator_Handler")]
		protected virtual unsafe void OnPositionChange (bool p0, sbyte p1, global::IN.Dormetra.Cube.Views.Ptr.Indicator.PtrIndicator p2)
		{
			try {
				var __args = stackalloc JniArgumentValue [3];
				// The boolean and the byte are values, so only p2 needs KeepAlive.
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
				// A null indicator goes to Java as a null reference.
				__args [2] = new JniArgumentValue ((p2 == null) ? IntPtr.Zero : ((Java.Lang.Object) p2).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onPositionChange.(ZBLin/dormetra/cube/views/ptr/indicator/PtrIndicator;)V", this, __args);
			} finally {
				// Keeps the indicator wrapper alive until Java has returned.
				GC.KeepAlive (p2);
			}
		}

		/// <summary>
		/// Connector for onPtrScrollAbort, a no-argument void callback.
		/// </summary>
		static Delegate GetOnPtrScrollAbortHandler ()
		{
			if (cb_onPtrScrollAbort == null)
				cb_onPtrScrollAbort = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnPtrScrollAbort);
			return cb_onPtrScrollAbort;
		}

		/// <summary>
		/// Forwards to the protected virtual method so a subclass can react.
		/// </summary>
		static void n_OnPtrScrollAbort (IntPtr jnienv, IntPtr native__this)
		{
			Java.Lang.Object.GetObject<PtrFrameLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).OnPtrScrollAbort ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='in.dormetra.cube.views.ptr']/class[@name='PtrFrameLayout']/method[@name='onPtrScrollAbort' and count(parameter)=0]"
		[Register ("onPtrScrollAbort", "()V", "GetOnPtrScrollAbortHandler")]
		protected virtual unsafe void OnPtrScrollAbort ()
		{
			// No arguments; the Java method is found by its "()V" signature.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("onPtrScrollAbort.()V", this, null);
		}

		/// <summary>
		/// Connector for onPtrScrollFinish, a no-argument void callback.
		/// </summary>
		static Delegate GetOnPtrScrollFinishHandler ()
		{
			if (cb_onPtrScrollFinish == null)
				cb_onPtrScrollFinish = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnPtrScrollFinish);
			return cb_onPtrScrollFinish;
		}

		/// <summary>
		/// Forwards to the protected virtual method so an override runs.
		/// </summary>
		static void n_OnPtrScrollFinish (IntPtr jnienv, IntPtr native__this)
		{
			Java.Lang.Object.GetObject<PtrFrameLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).OnPtrScrollFinish ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='in.dormetra.cube.views.ptr']/class[@name='PtrFrameLayout']/method[@name='onPtrScrollFinish' and count(parameter)=0]"
		[Register ("onPtrScrollFinish", "()V", "GetOnPtrScrollFinishHandler")]
		protected virtual unsafe void OnPtrScrollFinish ()
		{
			// No arguments are passed to the Java method.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("onPtrScrollFinish.()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='in.dormetra.cube.views.ptr']/class[@name='PtrFrameLayout']/method[@name='refreshComplete' and count(parameter)=0]"
		[Register ("refreshComplete", "()V", "")]
		public unsafe void RefreshComplete ()
		{
			// Not virtual and registered with an empty connector, so no managed override can take
			// part; the nonvirtual call runs PtrFrameLayout's own Java refreshComplete even on a
			// subclass instance.
			_members.InstanceMethods.InvokeNonvirtualVoidMethod ("refreshComplete.()V", this, null);
		}

		/// <summary>
		/// Connector for removePtrUIHandler, taking one object reference.
		/// </summary>
		static Delegate GetRemovePtrUIHandler_Lin_dormetra_cube_views_ptr_PtrUIHandler_Handler ()
		{
			if (cb_removePtrUIHandler_Lin_dormetra_cube_views_ptr_PtrUIHandler_ == null)
				cb_removePtrUIHandler_Lin_dormetra_cube_views_ptr_PtrUIHandler_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_RemovePtrUIHandler_Lin_dormetra_cube_views_ptr_PtrUIHandler_);
			return cb_removePtrUIHandler_Lin_dormetra_cube_views_ptr_PtrUIHandler_;
		}

		/// <summary>
		/// Called from Java when removePtrUIHandler reaches managed code.
		/// </summary>
		static void n_RemovePtrUIHandler_Lin_dormetra_cube_views_ptr_PtrUIHandler_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			PtrFrameLayout __this = Java.Lang.Object.GetObject<PtrFrameLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A null native reference becomes a null IPtrUIHandler.
			global::IN.Dormetra.Cube.Views.Ptr.IPtrUIHandler p0 = Java.Lang.Object.GetObject<global::IN.Dormetra.Cube.Views.Ptr.IPtrUIHandler> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Calls the virtual managed method so an override receives the handler.
			__this.RemovePtrUIHandler (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='in.dormetra.cube.views.ptr']/class[@name='PtrFrameLayout']/method[@name='removePtrUIHandler' and count(parameter)=1 and parameter[1][@type='in.dormetra.cube.views.ptr.PtrUIHandler']]"
		[Register ("removePtrUIHandler", "(Lin/dormetra/cube/views/ptr/PtrUIHandler;)V", "GetRemovePtrUIHandler_Lin_dormetra_cube_views_ptr_PtrUIHandler_Handler")]
		public virtual unsafe void RemovePtrUIHandler (global::IN.Dormetra.Cube.Views.Ptr.IPtrUIHandler p0)
		{
			try {
				var __args = stackalloc JniArgumentValue [1];
				// As in AddPtrUIHandler, a non-null handler must be a Java.Lang.Object or the cast
				// throws.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("removePtrUIHandler.(Lin/dormetra/cube/views/ptr/PtrUIHandler;)V", this, __args);
			} finally {
				// Keeps the handler wrapper alive until the Java call is done.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Connector for setDurationToClose, taking one int.
		/// </summary>
		static Delegate GetSetDurationToClose_IHandler ()
		{
			if (cb_setDurationToClose_I == null)
				cb_setDurationToClose_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetDurationToClose_I);
			return cb_setDurationToClose_I;
		}

		/// <summary>
		/// Calls the managed method so a subclass override runs.
		/// </summary>
		static void n_SetDurationToClose_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			Java.Lang.Object.GetObject<PtrFrameLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).SetDurationToClose (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='in.dormetra.cube.views.ptr']/class[@name='PtrFrameLayout']/method[@name='setDurationToClose' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setDurationToClose", "(I)V", "GetSetDurationToClose_IHandler")]
		public virtual unsafe void SetDurationToClose (int p0)
		{
			// The int goes to Java as is; reading the value back through DurationToClose returns a
			// float.
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setDurationToClose.(I)V", this, __args);
		}

		/// <summary>
		/// Connector for setDurationToCloseHeader, taking one int.
		/// </summary>
		static Delegate GetSetDurationToCloseHeader_IHandler ()
		{
			if (cb_setDurationToCloseHeader_I == null)
				cb_setDurationToCloseHeader_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetDurationToCloseHeader_I);
			return cb_setDurationToCloseHeader_I;
		}

		/// <summary>
		/// Calls the managed method so an override runs.
		/// </summary>
		static void n_SetDurationToCloseHeader_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			Java.Lang.Object.GetObject<PtrFrameLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).SetDurationToCloseHeader (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='in.dormetra.cube.views.ptr']/class[@name='PtrFrameLayout']/method[@name='setDurationToCloseHeader' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setDurationToCloseHeader", "(I)V", "GetSetDurationToCloseHeader_IHandler")]
		public virtual unsafe void SetDurationToCloseHeader (int p0)
		{
			// The int goes to Java as is; DurationToCloseHeader reads the value back as a long.
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setDurationToCloseHeader.(I)V", this, __args);
		}

		/// <summary>
		/// Marked obsolete like the method it connects, so using that method inside it produces no
		/// obsolete warning.
		/// </summary>
		[global::System.Obsolete]
		static Delegate GetSetInterceptEventWhileWorking_ZHandler ()
		{
			if (cb_setInterceptEventWhileWorking_Z == null)
				cb_setInterceptEventWhileWorking_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetInterceptEventWhileWorking_Z);
			return cb_setInterceptEventWhileWorking_Z;
		}

		/// <summary>
		/// Also marked obsolete because it calls SetInterceptEventWhileWorking.
		/// </summary>
		[global::System.Obsolete]
		static void n_SetInterceptEventWhileWorking_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			// Calls the managed method so an override still runs.
			Java.Lang.Object.GetObject<PtrFrameLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).SetInterceptEventWhileWorking (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='in.dormetra.cube.views.ptr']/class[@name='PtrFrameLayout']/method[@name='setInterceptEventWhileWorking' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Obsolete ("deprecated")]
		[Register ("setInterceptEventWhileWorking", "(Z)V", "GetSetInterceptEventWhileWorking_ZHandler")]
		public virtual unsafe void SetInterceptEventWhileWorking (bool p0)
		{
			// The flag is passed to Java as a JNI boolean.
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setInterceptEventWhileWorking.(Z)V", this, __args);
		}

		/// <summary>
		/// Connector for setLoadingMinTime, taking one int.
		/// </summary>
		static Delegate GetSetLoadingMinTime_IHandler ()
		{
			if (cb_setLoadingMinTime_I == null)
				cb_setLoadingMinTime_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetLoadingMinTime_I);
			return cb_setLoadingMinTime_I;
		}

		/// <summary>
		/// Calls the managed method so an override runs.
		/// </summary>
		static void n_SetLoadingMinTime_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			Java.Lang.Object.GetObject<PtrFrameLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).SetLoadingMinTime (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='in.dormetra.cube.views.ptr']/class[@name='PtrFrameLayout']/method[@name='setLoadingMinTime' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setLoadingMinTime", "(I)V", "GetSetLoadingMinTime_IHandler")]
		public virtual unsafe void SetLoadingMinTime (int p0)
		{
			// The int goes to Java unchanged; no range check here.
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setLoadingMinTime.(I)V", this, __args);
		}

		/// <summary>
		/// Connector for setPtrHandler, taking one object reference.
		/// </summary>
		static Delegate GetSetPtrHandler_Lin_dormetra_cube_views_ptr_PtrHandler_Handler ()
		{
			if (cb_setPtrHandler_Lin_dormetra_cube_views_ptr_PtrHandler_ == null)
				cb_setPtrHandler_Lin_dormetra_cube_views_ptr_PtrHandler_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetPtrHandler_Lin_dormetra_cube_views_ptr_PtrHandler_);
			return cb_setPtrHandler_Lin_dormetra_cube_views_ptr_PtrHandler_;
		}

		/// <summary>
		/// Called from Java when setPtrHandler reaches managed code.
		/// </summary>
		static void n_SetPtrHandler_Lin_dormetra_cube_views_ptr_PtrHandler_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			PtrFrameLayout __this = Java.Lang.Object.GetObject<PtrFrameLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the Java handler as IPtrHandler without ownership; null stays null.
			global::IN.Dormetra.Cube.Views.Ptr.IPtrHandler p0 = Java.Lang.Object.GetObject<global::IN.Dormetra.Cube.Views.Ptr.IPtrHandler> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Calls the virtual managed method so an override receives the handler.
			__this.SetPtrHandler (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='in.dormetra.cube.views.ptr']/class[@name='PtrFrameLayout']/method[@name='setPtrHandler' and count(parameter)=1 and parameter[1][@type='in.dormetra.cube.views.ptr.PtrHandler']]"
		[Register ("setPtrHandler", "(Lin/dormetra/cube/views/ptr/PtrHandler;)V", "GetSetPtrHandler_Lin_dormetra_cube_views_ptr_PtrHandler_Handler")]
		public virtual unsafe void SetPtrHandler (global::IN.Dormetra.Cube.Views.Ptr.IPtrHandler p0)
		{
			try {
				var __args = stackalloc JniArgumentValue [1];
				// A non-null handler must be a Java.Lang.Object for this cast to succeed; null
				// goes to Java as a null reference.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setPtrHandler.(Lin/dormetra/cube/views/ptr/PtrHandler;)V", this, __args);
			} finally {
				// Keeps the handler wrapper alive until the Java call returns.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Connector for setPtrIndicator, taking one object reference.
		/// </summary>
		static Delegate GetSetPtrIndicator_Lin_dormetra_cube_views_ptr_indicator_PtrIndicator_Handler ()
		{
			if (cb_setPtrIndicator_Lin_dormetra_cube_views_ptr_indicator_PtrIndicator_ == null)
				cb_setPtrIndicator_Lin_dormetra_cube_views_ptr_indicator_PtrIndicator_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetPtrIndicator_Lin_dormetra_cube_views_ptr_indicator_PtrIndicator_);
			return cb_setPtrIndicator_Lin_dormetra_cube_views_ptr_indicator_PtrIndicator_;
		}

		/// <summary>
		/// Called from Java when setPtrIndicator reaches managed code.
		/// </summary>
		static void n_SetPtrIndicator_Lin_dormetra_cube_views_ptr_indicator_PtrIndicator_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			PtrFrameLayout __this = Java.Lang.Object.GetObject<PtrFrameLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the Java indicator without ownership; a null reference gives null.
			global::IN.Dormetra.Cube.Views.Ptr.Indicator.PtrIndicator p0 = Java.Lang.Object.GetObject<global::IN.Dormetra.Cube.Views.Ptr.Indicator.PtrIndicator> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Calls the virtual managed method so an override receives the indicator.
			__this.SetPtrIndicator (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='in.dormetra.cube.views.ptr']/class[@name='PtrFrameLayout']/method[@name='setPtrIndicator' and count(parameter)=1 and parameter[1][@type='in.dormetra.cube.views.ptr.indicator.PtrIndicator']]"
		[Register ("setPtrIndicator", "(Lin/dormetra/cube/views/ptr/indicator/PtrIndicator;)V", "GetSetPtrIndicator_Lin_dormetra_cube_views_ptr_indicator_PtrIndicator_Handler")]
		public virtual unsafe void SetPtrIndicator (global::IN.Dormetra.Cube.Views.Ptr.Indicator.PtrIndicator p0)
		{
			try {
				var __args = stackalloc JniArgumentValue [1];
				// A null indicator is passed as a null reference.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setPtrIndicator.(Lin/dormetra/cube/views/ptr/indicator/PtrIndicator;)V", this, __args);
			} finally {
				// Keeps the indicator wrapper alive until Java has returned.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Connector for setRatioOfHeaderHeightToRefresh, taking one float.
		/// </summary>
		static Delegate GetSetRatioOfHeaderHeightToRefresh_FHandler ()
		{
			if (cb_setRatioOfHeaderHeightToRefresh_F == null)
				cb_setRatioOfHeaderHeightToRefresh_F = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPF_V) n_SetRatioOfHeaderHeightToRefresh_F);
			return cb_setRatioOfHeaderHeightToRefresh_F;
		}

		/// <summary>
		/// Calls the managed method so an override runs.
		/// </summary>
		static void n_SetRatioOfHeaderHeightToRefresh_F (IntPtr jnienv, IntPtr native__this, float p0)
		{
			Java.Lang.Object.GetObject<PtrFrameLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).SetRatioOfHeaderHeightToRefresh (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='in.dormetra.cube.views.ptr']/class[@name='PtrFrameLayout']/method[@name='setRatioOfHeaderHeightToRefresh' and count(parameter)=1 and parameter[1][@type='float']]"
		[Register ("setRatioOfHeaderHeightToRefresh", "(F)V", "GetSetRatioOfHeaderHeightToRefresh_FHandler")]
		public virtual unsafe void SetRatioOfHeaderHeightToRefresh (float p0)
		{
			// The float goes to Java unchanged; RatioOfHeaderToHeightRefresh reads the value back.
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setRatioOfHeaderHeightToRefresh.(F)V", this, __args);
		}

		/// <summary>
		/// Connector for setRefreshCompleteHook, taking one object reference.
		/// </summary>
		static Delegate GetSetRefreshCompleteHook_Lin_dormetra_cube_views_ptr_PtrUIHandlerHook_Handler ()
		{
			if (cb_setRefreshCompleteHook_Lin_dormetra_cube_views_ptr_PtrUIHandlerHook_ == null)
				cb_setRefreshCompleteHook_Lin_dormetra_cube_views_ptr_PtrUIHandlerHook_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetRefreshCompleteHook_Lin_dormetra_cube_views_ptr_PtrUIHandlerHook_);
			return cb_setRefreshCompleteHook_Lin_dormetra_cube_views_ptr_PtrUIHandlerHook_;
		}

		/// <summary>
		/// Called from Java when setRefreshCompleteHook reaches managed code.
		/// </summary>
		static void n_SetRefreshCompleteHook_Lin_dormetra_cube_views_ptr_PtrUIHandlerHook_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			PtrFrameLayout __this = Java.Lang.Object.GetObject<PtrFrameLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the Java hook without taking ownership; a null reference gives null.
			global::IN.Dormetra.Cube.Views.Ptr.PtrUIHandlerHook p0 = Java.Lang.Object.GetObject<global::IN.Dormetra.Cube.Views.Ptr.PtrUIHandlerHook> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Calls the virtual managed method so an override receives the hook.
			__this.SetRefreshCompleteHook (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='in.dormetra.cube.views.ptr']/class[@name='PtrFrameLayout']/method[@name='setRefreshCompleteHook' and count(parameter)=1 and parameter[1][@type='in.dormetra.cube.views.ptr.PtrUIHandlerHook']]"
		[Register ("setRefreshCompleteHook", "(Lin/dormetra/cube/views/ptr/PtrUIHandlerHook;)V", "GetSetRefreshCompleteHook_Lin_dormetra_cube_views_ptr_PtrUIHandlerHook_Handler")]
		public virtual unsafe void SetRefreshCompleteHook (global::IN.Dormetra.Cube.Views.Ptr.PtrUIHandlerHook p0)
		{
			try {
				var __args = stackalloc JniArgumentValue [1];
				// A null hook is passed to Java as a null reference.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setRefreshCompleteHook.(Lin/dormetra/cube/views/ptr/PtrUIHandlerHook;)V", this, __args);
			} finally {
				// Keeps the hook wrapper alive until the Java call is finished.
				GC.KeepAlive (p0);
			}
		}

	}
}
