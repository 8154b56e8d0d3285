/*
 * Exposes a Java view class to C# by forwarding every member through JNI to the Java object that
 * backs each instance. Managed-to-Java calls pack their arguments into stack-allocated
 * JniArgumentValue arrays and invoke the Java method by its "name.signature" key through the
 * shared _members table. Java-to-managed calls go the other way: each Get…Handler method lazily
 * builds and caches a delegate for its static n_ callback. That callback looks up the managed peer
 * of the Java object and calls the matching virtual member, so overrides in managed subclasses
 * run. Temporary JNI local references are released in finally blocks, and GC.KeepAlive keeps
 * argument wrappers reachable until the native call returns.
 */
using IN.Dormetra.Cube.Util;
using IN.Dormetra.Cube.Views.Ptr;
using IN.Dormetra.Cube.Views.Ptr.Indicator;
using System.Collections;
using System.Collections.Generic;
using System;
using Android.Graphics;
using Android.Content;
using Android.Util;
using Android.Views.Animations;
using Android.Animation;
using Android.Text;
using Android.Widget;
using Android.Runtime;
using Java.Interop;

namespace IN.Dormetra.Cube.Views.Ptr.Header
{
    /// <summary>
    /// Maps this type onto the existing Java class. DoNotGenerateAcw stops a separate Java wrapper
    /// class from being emitted for this type itself, so the Java class must already exist at run
    /// time.
    /// </summary>
    [Register("in/dormetra/cube/views/ptr/header/StoreHouseHeader", DoNotGenerateAcw = true)]
    public class  StoreHouseHeader : Android.Views.View, IPtrUIHandler
	{
		/// <summary>
		/// Shared per-type cache of the Java class reference and its method and field IDs, looked
		/// up by the "name.signature" strings used throughout this class; every constructor, member
		/// and field access below goes through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers("in/dormetra/cube/views/ptr/header/StoreHouseHeader", typeof(StoreHouseHeader));

		/// <summary>
		/// One cached delegate per overridable Java method. Each field stays null until its
		/// Get…Handler method first runs, and is then reused for every instance because the fields
		/// are static.
		/// </summary>
		static Delegate cb_getLoadingAniDuration;
		static Delegate cb_setLoadingAniDuration_I;
		static Delegate cb_getScale;
		static Delegate cb_setScale_F;
		static Delegate cb_initWithPointList_Ljava_util_ArrayList_;
		static Delegate cb_initWithString_Ljava_lang_String_;
		static Delegate cb_initWithString_Ljava_lang_String_I;
		static Delegate cb_initWithStringArray_I;
		static Delegate cb_onDraw_Landroid_graphics_Canvas_;
		static Delegate cb_onUIPositionChange_Lin_dormetra_cube_views_ptr_PtrFrameLayout_ZBLin_dormetra_cube_views_ptr_indicator_PtrIndicator_;
		static Delegate cb_onUIRefreshBegin_Lin_dormetra_cube_views_ptr_PtrFrameLayout_;
		static Delegate cb_onUIRefreshComplete_Lin_dormetra_cube_views_ptr_PtrFrameLayout_;
		static Delegate cb_onUIRefreshPrepare_Lin_dormetra_cube_views_ptr_PtrFrameLayout_;
		static Delegate cb_onUIReset_Lin_dormetra_cube_views_ptr_PtrFrameLayout_;
		static Delegate cb_setDropHeight_I;
		static Delegate cb_setLineWidth_I;
		static Delegate cb_setTextColor_I;

	    /// <summary>
	    /// Wraps the Java field of type java.util.ArrayList; neither accessor keeps the list on the
	    /// managed side, so each access goes to the Java object.
	    /// </summary>
	    [Register("mItemList")]
		public IList MItemList
		{
			get
			{
				// Reads the field on each get and wraps the returned local reference;
				// TransferLocalRef makes the wrapper responsible for releasing it.
				return Android.Runtime.JavaList.FromJniHandle(_members.InstanceFields.GetObjectValue("mItemList.Ljava/util/ArrayList;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set
			{
				// Converts the managed list into a temporary Java local reference that the Java
				// field can hold.
				IntPtr local_value = Android.Runtime.JavaList.ToLocalJniHandle(value);
				try
				{
					_members.InstanceFields.SetValue("mItemList.Ljava/util/ArrayList;", this, new JniObjectReference(local_value));
				}
				finally
				{
					// Once the field holds the object, the local reference is no longer needed.
					// Freeing it in finally releases it even if SetValue throws, so repeated sets
					// do not fill the JNI local reference table.
					JNIEnv.DeleteLocalRef(local_value);
				}
			}
		}

		/// <summary>
		/// Raw handle of the Java class, taken from the same cache the instance members use.
		/// </summary>
		internal static IntPtr class_ref
		{
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public override JniPeerMembers JniPeerMembers
		{
			// Lets the base View machinery find its method and field IDs in this class's cache
			// instead of the base class's.
			get { return _members; }
		}

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass
		{
			// ThresholdClass and ThresholdType mark this class as the point where the runtime
			// checks whether the instance is a managed subclass. If it is, InvokeVirtual… calls
			// become nonvirtual, so a subclass override that calls base does not loop back into
			// itself through Java dispatch.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		protected override Type ThresholdType
		{
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists, such as one handed back by GetObject; transfer
		/// says whether this wrapper takes over the passed reference.
		/// </summary>
		protected StoreHouseHeader(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		/// <summary>
		/// Creates a new Java instance through the (Context, AttributeSet) Java constructor and
		/// binds it to this managed object.
		/// </summary>
		[Register(".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;)V", "")]
		public unsafe StoreHouseHeader(Context p0, IAttributeSet p1) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string signature = "(Landroid/content/Context;Landroid/util/AttributeSet;)V";
			// A handle that is already set means the managed peer is being built for a Java object
			// that already exists. Returning here avoids creating a second Java instance.
			if (Handle != IntPtr.Zero)
				return;
			try
			{
				JniArgumentValue* args = stackalloc JniArgumentValue[2];
				// A null argument is passed as a zero handle, which Java receives as null.
				args[0] = new JniArgumentValue(p0 == null ? IntPtr.Zero : p0.Handle);
				// The cast to Java.Lang.Object throws InvalidCastException if p1 is implemented by
				// a type that does not derive from it.
				args[1] = new JniArgumentValue(p1 == null ? IntPtr.Zero : ((Java.Lang.Object)p1).Handle);
				// StartCreateInstance allocates the Java object for GetType(), so a managed
				// subclass gets its own Java class. The handle must be set before
				// FinishCreateInstance runs the Java constructor, so virtual calls made during
				// construction can find this managed peer.
				JniObjectReference created = _members.InstanceMethods.StartCreateInstance(signature, GetType(), args);
				SetHandle(created.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance(signature, this, args);
			}
			finally
			{
				// Only raw handles reach JNI, so the wrappers are kept reachable until the Java
				// constructor has finished with them.
				GC.KeepAlive(p0);
				GC.KeepAlive(p1);
			}
		}

		/// <summary>
		/// Same sequence as the two-argument constructor, adding an int that is passed by value.
		/// </summary>
		[Register(".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;I)V", "")]
		public unsafe StoreHouseHeader(Context p0, IAttributeSet p1, int p2) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string signature = "(Landroid/content/Context;Landroid/util/AttributeSet;I)V";
			if (Handle != IntPtr.Zero)
				return;
			try
			{
				JniArgumentValue* args = stackalloc JniArgumentValue[3];
				args[0] = new JniArgumentValue(p0 == null ? IntPtr.Zero : p0.Handle);
				args[1] = new JniArgumentValue(p1 == null ? IntPtr.Zero : ((Java.Lang.Object)p1).Handle);
				// A primitive has no wrapper to keep alive, so only p0 and p1 get GC.KeepAlive
				// below.
				args[2] = new JniArgumentValue(p2);
				JniObjectReference created = _members.InstanceMethods.StartCreateInstance(signature, GetType(), args);
				SetHandle(created.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance(signature, this, args);
			}
			finally
			{
				GC.KeepAlive(p0);
				GC.KeepAlive(p1);
			}
		}

		/// <summary>
		/// Single-argument variant of the same create-then-bind sequence.
		/// </summary>
		[Register(".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe StoreHouseHeader(Context p0) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string signature = "(Landroid/content/Context;)V";
			if (Handle != IntPtr.Zero)
				return;
			try
			{
				JniArgumentValue* args = stackalloc JniArgumentValue[1];
				args[0] = new JniArgumentValue(p0 == null ? IntPtr.Zero : p0.Handle);
				JniObjectReference created = _members.InstanceMethods.StartCreateInstance(signature, GetType(), args);
				SetHandle(created.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance(signature, this, args);
			}
			finally
			{
				GC.KeepAlive(p0);
			}
		}

		/// <summary>
		/// Named as the third argument of the getter's Register attribute. The runtime asks for it
		/// when wiring the Java method to managed code, and the delegate is created only on the
		/// first request.
		/// </summary>
		static Delegate GetGetLoadingAniDurationHandler()
		{
			if (cb_getLoadingAniDuration == null)
				cb_getLoadingAniDuration = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_GetLoadingAniDuration));
			return cb_getLoadingAniDuration;
		}

		/// <summary>
		/// Java-to-managed entry point: resolves the managed peer without taking ownership of the
		/// borrowed this reference, then reads the virtual property so a subclass override supplies
		/// the value.
		/// </summary>
		static int n_GetLoadingAniDuration(IntPtr jnienv, IntPtr native__this)
		{
			StoreHouseHeader header = Java.Lang.Object.GetObject<StoreHouseHeader>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return header.LoadingAniDuration;
		}

		static Delegate GetSetLoadingAniDuration_IHandler()
		{
			if (cb_setLoadingAniDuration_I == null)
				cb_setLoadingAniDuration_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_V(n_SetLoadingAniDuration_I));
			return cb_setLoadingAniDuration_I;
		}

		/// <summary>
		/// Setter counterpart: p0 arrives as a Java int and is written through the virtual
		/// property.
		/// </summary>
		static void n_SetLoadingAniDuration_I(IntPtr jnienv, IntPtr native__this, int p0)
		{
			StoreHouseHeader header = Java.Lang.Object.GetObject<StoreHouseHeader>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			header.LoadingAniDuration = p0;
		}

		/// <summary>
		/// The value lives in the Java object; both accessors call the Java getter or setter and
		/// never cache it on the managed side.
		/// </summary>
		public virtual unsafe int LoadingAniDuration
		{
			[Register("getLoadingAniDuration", "()I", "GetGetLoadingAniDurationHandler")]
			get
			{
				// Passing null for args is valid for a Java method that takes no parameters.
				return _members.InstanceMethods.InvokeVirtualInt32Method("getLoadingAniDuration.()I", this, null);
			}
			[Register("setLoadingAniDuration", "(I)V", "GetSetLoadingAniDuration_IHandler")]
			set
			{
				JniArgumentValue* args = stackalloc JniArgumentValue[1];
				args[0] = new JniArgumentValue(value);
				_members.InstanceMethods.InvokeVirtualVoidMethod("setLoadingAniDuration.(I)V", this, args);
			}
		}

		static Delegate GetGetScaleHandler()
		{
			if (cb_getScale == null)
				cb_getScale = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_F(n_GetScale));
			return cb_getScale;
		}

		/// <summary>
		/// Same pattern as the duration callbacks, with Java float mapped to C# float.
		/// </summary>
		static float n_GetScale(IntPtr jnienv, IntPtr native__this)
		{
			StoreHouseHeader header = Java.Lang.Object.GetObject<StoreHouseHeader>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return header.Scale;
		}

		static Delegate GetSetScale_FHandler()
		{
			if (cb_setScale_F == null)
				cb_setScale_F = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPF_V(n_SetScale_F));
			return cb_setScale_F;
		}

		static void n_SetScale_F(IntPtr jnienv, IntPtr native__this, float p0)
		{
			StoreHouseHeader header = Java.Lang.Object.GetObject<StoreHouseHeader>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			header.Scale = p0;
		}

		/// <summary>
		/// Like LoadingAniDuration, both accessors call the Java methods; InvokeVirtualSingleMethod
		/// is the float-returning variant.
		/// </summary>
		public virtual unsafe float Scale
		{
			[Register("getScale", "()F", "GetGetScaleHandler")]
			get
			{
				return _members.InstanceMethods.InvokeVirtualSingleMethod("getScale.()F", this, null);
			}
			[Register("setScale", "(F)V", "GetSetScale_FHandler")]
			set
			{
				JniArgumentValue* args = stackalloc JniArgumentValue[1];
				args[0] = new JniArgumentValue(value);
				_members.InstanceMethods.InvokeVirtualVoidMethod("setScale.(F)V", this, args);
			}
		}

		static Delegate GetInitWithPointList_Ljava_util_ArrayList_Handler()
		{
			if (cb_initWithPointList_Ljava_util_ArrayList_ == null)
				cb_initWithPointList_Ljava_util_ArrayList_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_InitWithPointList_Ljava_util_ArrayList_));
			return cb_initWithPointList_Ljava_util_ArrayList_;
		}

		/// <summary>
		/// Wraps the incoming java.util.ArrayList as an IList&lt;float[]&gt; without taking
		/// ownership, because Java still owns that reference.
		/// </summary>
		static void n_InitWithPointList_Ljava_util_ArrayList_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			StoreHouseHeader header = Java.Lang.Object.GetObject<StoreHouseHeader>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			IList<float[]> points = Android.Runtime.JavaList<float[]>.FromJniHandle(native_p0, JniHandleOwnership.DoNotTransfer);
			header.InitWithPointList(points);
		}

		[Register("initWithPointList", "(Ljava/util/ArrayList;)V", "GetInitWithPointList_Ljava_util_ArrayList_Handler")]
		public virtual unsafe void InitWithPointList(IList<float[]> p0)
		{
			// Converts the managed list into a temporary Java ArrayList local reference for the
			// duration of the call.
			IntPtr native_p0 = Android.Runtime.JavaList<float[]>.ToLocalJniHandle(p0);
			try
			{
				JniArgumentValue* args = stackalloc JniArgumentValue[1];
				args[0] = new JniArgumentValue(native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod("initWithPointList.(Ljava/util/ArrayList;)V", this, args);
			}
			finally
			{
				// Frees the temporary list reference and keeps p0 reachable until the Java call
				// has returned.
				JNIEnv.DeleteLocalRef(native_p0);
				GC.KeepAlive(p0);
			}
		}

		static Delegate GetInitWithString_Ljava_lang_String_Handler()
		{
			if (cb_initWithString_Ljava_lang_String_ == null)
				cb_initWithString_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_InitWithString_Ljava_lang_String_));
			return cb_initWithString_Ljava_lang_String_;
		}

		static void n_InitWithString_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			StoreHouseHeader header = Java.Lang.Object.GetObject<StoreHouseHeader>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the Java string into a managed string before dispatching to the virtual
			// method.
			string text = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
			header.InitWithString(text);
		}

		[Register("initWithString", "(Ljava/lang/String;)V", "GetInitWithString_Ljava_lang_String_Handler")]
		public virtual unsafe void InitWithString(string p0)
		{
			// Creates a Java string local reference for the call. p0 is an ordinary managed
			// string, so only the local reference needs releasing afterwards, not a GC.KeepAlive.
			IntPtr native_p0 = JNIEnv.NewString(p0);
			try
			{
				JniArgumentValue* args = stackalloc JniArgumentValue[1];
				args[0] = new JniArgumentValue(native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod("initWithString.(Ljava/lang/String;)V", this, args);
			}
			finally
			{
				JNIEnv.DeleteLocalRef(native_p0);
			}
		}

		static Delegate GetInitWithString_Ljava_lang_String_IHandler()
		{
			if (cb_initWithString_Ljava_lang_String_I == null)
				cb_initWithString_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLI_V(n_InitWithString_Ljava_lang_String_I));
			return cb_initWithString_Ljava_lang_String_I;
		}

		static void n_InitWithString_Ljava_lang_String_I(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			StoreHouseHeader header = Java.Lang.Object.GetObject<StoreHouseHeader>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string text = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
			// Same as the one-argument string callback, with the extra int passed through
			// unchanged.
			header.InitWithString(text, p1);
		}

		/// <summary>
		/// Overload that sends the string together with an int to the Java (String, int) method.
		/// </summary>
		[Register("initWithString", "(Ljava/lang/String;I)V", "GetInitWithString_Ljava_lang_String_IHandler")]
		public virtual unsafe void InitWithString(string p0, int p1)
		{
			IntPtr native_p0 = JNIEnv.NewString(p0);
			try
			{
				JniArgumentValue* args = stackalloc JniArgumentValue[2];
				args[0] = new JniArgumentValue(native_p0);
				args[1] = new JniArgumentValue(p1);
				_members.InstanceMethods.InvokeVirtualVoidMethod("initWithString.(Ljava/lang/String;I)V", this, args);
			}
			finally
			{
				JNIEnv.DeleteLocalRef(native_p0);
			}
		}

		static Delegate GetInitWithStringArray_IHandler()
		{
			if (cb_initWithStringArray_I == null)
				cb_initWithStringArray_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_V(n_InitWithStringArray_I));
			return cb_initWithStringArray_I;
		}

		/// <summary>
		/// Forwards the Java int straight to the virtual method.
		/// </summary>
		static void n_InitWithStringArray_I(IntPtr jnienv, IntPtr native__this, int p0)
		{
			StoreHouseHeader header = Java.Lang.Object.GetObject<StoreHouseHeader>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			header.InitWithStringArray(p0);
		}

		/// <summary>
		/// Takes only an int; the call passes that value to the Java method and nothing else.
		/// </summary>
		[Register("initWithStringArray", "(I)V", "GetInitWithStringArray_IHandler")]
		public virtual unsafe void InitWithStringArray(int p0)
		{
			JniArgumentValue* args = stackalloc JniArgumentValue[1];
			args[0] = new JniArgumentValue(p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod("initWithStringArray.(I)V", this, args);
		}

		static Delegate GetOnDraw_Landroid_graphics_Canvas_Handler()
		{
			if (cb_onDraw_Landroid_graphics_Canvas_ == null)
				cb_onDraw_Landroid_graphics_Canvas_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_OnDraw_Landroid_graphics_Canvas_));
			return cb_onDraw_Landroid_graphics_Canvas_;
		}

		static void n_OnDraw_Landroid_graphics_Canvas_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			StoreHouseHeader header = Java.Lang.Object.GetObject<StoreHouseHeader>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the borrowed Canvas reference so the managed override receives a usable Canvas
			// object.
			Canvas canvas = Java.Lang.Object.GetObject<Canvas>(native_p0, JniHandleOwnership.DoNotTransfer);
			header.OnDraw(canvas);
		}

		/// <summary>
		/// Calls the Java onDraw of this class with the given canvas, or a zero handle if the
		/// canvas is null.
		/// </summary>
		[Register("onDraw", "(Landroid/graphics/Canvas;)V", "GetOnDraw_Landroid_graphics_Canvas_Handler")]
		public virtual unsafe void OnDraw(Canvas p0)
		{
			try
			{
				JniArgumentValue* args = stackalloc JniArgumentValue[1];
				args[0] = new JniArgumentValue(p0 == null ? IntPtr.Zero : p0.Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod("onDraw.(Landroid/graphics/Canvas;)V", this, args);
			}
			finally
			{
				GC.KeepAlive(p0);
			}
		}

		static Delegate GetOnUIPositionChange_Lin_dormetra_cube_views_ptr_PtrFrameLayout_ZBLin_dormetra_cube_views_ptr_indicator_PtrIndicator_Handler()
		{
			if (cb_onUIPositionChange_Lin_dormetra_cube_views_ptr_PtrFrameLayout_ZBLin_dormetra_cube_views_ptr_indicator_PtrIndicator_ == null)
				cb_onUIPositionChange_Lin_dormetra_cube_views_ptr_PtrFrameLayout_ZBLin_dormetra_cube_views_ptr_indicator_PtrIndicator_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLZBL_V(n_OnUIPositionChange_Lin_dormetra_cube_views_ptr_PtrFrameLayout_ZBLin_dormetra_cube_views_ptr_indicator_PtrIndicator_));
			return cb_onUIPositionChange_Lin_dormetra_cube_views_ptr_PtrFrameLayout_ZBLin_dormetra_cube_views_ptr_indicator_PtrIndicator_;
		}

		/// <summary>
		/// Java boolean and byte arrive as bool and sbyte, because a Java byte is signed and ranges
		/// from -128 to 127.
		/// </summary>
		static void n_OnUIPositionChange_Lin_dormetra_cube_views_ptr_PtrFrameLayout_ZBLin_dormetra_cube_views_ptr_indicator_PtrIndicator_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1, sbyte p2, IntPtr native_p3)
		{
			StoreHouseHeader header = Java.Lang.Object.GetObject<StoreHouseHeader>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			PtrFrameLayout frame = Java.Lang.Object.GetObject<PtrFrameLayout>(native_p0, JniHandleOwnership.DoNotTransfer);
			PtrIndicator indicator = Java.Lang.Object.GetObject<PtrIndicator>(native_p3, JniHandleOwnership.DoNotTransfer);
			// Both object arguments are borrowed references, so the wrappers do not take ownership
			// of them.
			header.OnUIPositionChange(frame, p1, p2, indicator);
		}

		[Register("onUIPositionChange", "(Lin/dormetra/cube/views/ptr/PtrFrameLayout;ZBLin/dormetra/cube/views/ptr/indicator/PtrIndicator;)V", "GetOnUIPositionChange_Lin_dormetra_cube_views_ptr_PtrFrameLayout_ZBLin_dormetra_cube_views_ptr_indicator_PtrIndicator_Handler")]
		public virtual unsafe void OnUIPositionChange(PtrFrameLayout p0, bool p1, sbyte p2, PtrIndicator p3)
		{
			try
			{
				// Four slots in Java parameter order: frame, boolean, byte, indicator. The order
				// must match the signature string or Java will read the values as the wrong types.
				JniArgumentValue* args = stackalloc JniArgumentValue[4];
				args[0] = new JniArgumentValue(p0 == null ? IntPtr.Zero : p0.Handle);
				args[1] = new JniArgumentValue(p1);
				args[2] = new JniArgumentValue(p2);
				args[3] = new JniArgumentValue(p3 == null ? IntPtr.Zero : p3.Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod("onUIPositionChange.(Lin/dormetra/cube/views/ptr/PtrFrameLayout;ZBLin/dormetra/cube/views/ptr/indicator/PtrIndicator;)V", this, args);
			}
			finally
			{
				// Only the two reference-type arguments need keeping alive; the bool and sbyte
				// were copied into args.
				GC.KeepAlive(p0);
				GC.KeepAlive(p3);
			}
		}

		static Delegate GetOnUIRefreshBegin_Lin_dormetra_cube_views_ptr_PtrFrameLayout_Handler()
		{
			if (cb_onUIRefreshBegin_Lin_dormetra_cube_views_ptr_PtrFrameLayout_ == null)
				cb_onUIRefreshBegin_Lin_dormetra_cube_views_ptr_PtrFrameLayout_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_OnUIRefreshBegin_Lin_dormetra_cube_views_ptr_PtrFrameLayout_));
			return cb_onUIRefreshBegin_Lin_dormetra_cube_views_ptr_PtrFrameLayout_;
		}

		/// <summary>
		/// Each IPtrUIHandler callback follows the same path: resolve the header peer and the
		/// PtrFrameLayout wrapper, then call the virtual method.
		/// </summary>
		static void n_OnUIRefreshBegin_Lin_dormetra_cube_views_ptr_PtrFrameLayout_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			StoreHouseHeader header = Java.Lang.Object.GetObject<StoreHouseHeader>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			PtrFrameLayout frame = Java.Lang.Object.GetObject<PtrFrameLayout>(native_p0, JniHandleOwnership.DoNotTransfer);
			header.OnUIRefreshBegin(frame);
		}

		/// <summary>
		/// Forwards the IPtrUIHandler call to the Java method with the frame handle, or zero for
		/// null.
		/// </summary>
		[Register("onUIRefreshBegin", "(Lin/dormetra/cube/views/ptr/PtrFrameLayout;)V", "GetOnUIRefreshBegin_Lin_dormetra_cube_views_ptr_PtrFrameLayout_Handler")]
		public virtual unsafe void OnUIRefreshBegin(PtrFrameLayout p0)
		{
			try
			{
				JniArgumentValue* args = stackalloc JniArgumentValue[1];
				args[0] = new JniArgumentValue(p0 == null ? IntPtr.Zero : p0.Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod("onUIRefreshBegin.(Lin/dormetra/cube/views/ptr/PtrFrameLayout;)V", this, args);
			}
			finally
			{
				GC.KeepAlive(p0);
			}
		}

		static Delegate GetOnUIRefreshComplete_Lin_dormetra_cube_views_ptr_PtrFrameLayout_Handler()
		{
			if (cb_onUIRefreshComplete_Lin_dormetra_cube_views_ptr_PtrFrameLayout_ == null)
				cb_onUIRefreshComplete_Lin_dormetra_cube_views_ptr_PtrFrameLayout_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_OnUIRefreshComplete_Lin_dormetra_cube_views_ptr_PtrFrameLayout_));
			return cb_onUIRefreshComplete_Lin_dormetra_cube_views_ptr_PtrFrameLayout_;
		}

		static void n_OnUIRefreshComplete_Lin_dormetra_cube_views_ptr_PtrFrameLayout_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			StoreHouseHeader header = Java.Lang.Object.GetObject<StoreHouseHeader>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			PtrFrameLayout frame = Java.Lang.Object.GetObject<PtrFrameLayout>(native_p0, JniHandleOwnership.DoNotTransfer);
			header.OnUIRefreshComplete(frame);
		}

		/// <summary>
		/// Same forwarding shape as OnUIRefreshBegin, targeting the Java onUIRefreshComplete
		/// method.
		/// </summary>
		[Register("onUIRefreshComplete", "(Lin/dormetra/cube/views/ptr/PtrFrameLayout;)V", "GetOnUIRefreshComplete_Lin_dormetra_cube_views_ptr_PtrFrameLayout_Handler")]
		public virtual unsafe void OnUIRefreshComplete(PtrFrameLayout p0)
		{
			try
			{
				JniArgumentValue* args = stackalloc JniArgumentValue[1];
				args[0] = new JniArgumentValue(p0 == null ? IntPtr.Zero : p0.Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod("onUIRefreshComplete.(Lin/dormetra/cube/views/ptr/PtrFrameLayout;)V", this, args);
			}
			finally
			{
				GC.KeepAlive(p0);
			}
		}

		static Delegate GetOnUIRefreshPrepare_Lin_dormetra_cube_views_ptr_PtrFrameLayout_Handler()
		{
			if (cb_onUIRefreshPrepare_Lin_dormetra_cube_views_ptr_PtrFrameLayout_ == null)
				cb_onUIRefreshPrepare_Lin_dormetra_cube_views_ptr_PtrFrameLayout_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_OnUIRefreshPrepare_Lin_dormetra_cube_views_ptr_PtrFrameLayout_));
			return cb_onUIRefreshPrepare_Lin_dormetra_cube_views_ptr_PtrFrameLayout_;
		}

		static void n_OnUIRefreshPrepare_Lin_dormetra_cube_views_ptr_PtrFrameLayout_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			StoreHouseHeader header = Java.Lang.Object.GetObject<StoreHouseHeader>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			PtrFrameLayout frame = Java.Lang.Object.GetObject<PtrFrameLayout>(native_p0, JniHandleOwnership.DoNotTransfer);
			header.OnUIRefreshPrepare(frame);
		}

		/// <summary>
		/// Same forwarding shape, targeting onUIRefreshPrepare.
		/// </summary>
		[Register("onUIRefreshPrepare", "(Lin/dormetra/cube/views/ptr/PtrFrameLayout;)V", "GetOnUIRefreshPrepare_Lin_dormetra_cube_views_ptr_PtrFrameLayout_Handler")]
		public virtual unsafe void OnUIRefreshPrepare(PtrFrameLayout p0)
		{
			try
			{
				JniArgumentValue* args = stackalloc JniArgumentValue[1];
				args[0] = new JniArgumentValue(p0 == null ? IntPtr.Zero : p0.Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod("onUIRefreshPrepare.(Lin/dormetra/cube/views/ptr/PtrFrameLayout;)V", this, args);
			}
			finally
			{
				GC.KeepAlive(p0);
			}
		}

		static Delegate GetOnUIReset_Lin_dormetra_cube_views_ptr_PtrFrameLayout_Handler()
		{
			if (cb_onUIReset_Lin_dormetra_cube_views_ptr_PtrFrameLayout_ == null)
				cb_onUIReset_Lin_dormetra_cube_views_ptr_PtrFrameLayout_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_OnUIReset_Lin_dormetra_cube_views_ptr_PtrFrameLayout_));
			return cb_onUIReset_Lin_dormetra_cube_views_ptr_PtrFrameLayout_;
		}

		static void n_OnUIReset_Lin_dormetra_cube_views_ptr_PtrFrameLayout_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			StoreHouseHeader header = Java.Lang.Object.GetObject<StoreHouseHeader>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			PtrFrameLayout frame = Java.Lang.Object.GetObject<PtrFrameLayout>(native_p0, JniHandleOwnership.DoNotTransfer);
			header.OnUIReset(frame);
		}

		/// <summary>
		/// Same forwarding shape, targeting onUIReset.
		/// </summary>
		[Register("onUIReset", "(Lin/dormetra/cube/views/ptr/PtrFrameLayout;)V", "GetOnUIReset_Lin_dormetra_cube_views_ptr_PtrFrameLayout_Handler")]
		public virtual unsafe void OnUIReset(PtrFrameLayout p0)
		{
			try
			{
				JniArgumentValue* args = stackalloc JniArgumentValue[1];
				args[0] = new JniArgumentValue(p0 == null ? IntPtr.Zero : p0.Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod("onUIReset.(Lin/dormetra/cube/views/ptr/PtrFrameLayout;)V", this, args);
			}
			finally
			{
				GC.KeepAlive(p0);
			}
		}

		/// <summary>
		/// This handler uses a delegate type returning a reference (_JniMarshal_PPI_L) because the
		/// Java method returns an object.
		/// </summary>
		static Delegate GetSetDropHeight_IHandler()
		{
			if (cb_setDropHeight_I == null)
				cb_setDropHeight_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_L(n_SetDropHeight_I));
			return cb_setDropHeight_I;
		}

		/// <summary>
		/// Runs the managed override, then hands its result back to Java as a new local reference;
		/// Java owns that reference once the callback returns.
		/// </summary>
		static IntPtr n_SetDropHeight_I(IntPtr jnienv, IntPtr native__this, int p0)
		{
			StoreHouseHeader header = Java.Lang.Object.GetObject<StoreHouseHeader>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle(header.SetDropHeight(p0));
		}

		/// <summary>
		/// Returns the header produced by the Java call, which allows calls to be chained.
		/// TransferLocalRef makes the wrapper own the returned reference. If Java returns an object
		/// that already has a managed peer, GetObject returns that existing peer instead of a new
		/// wrapper.
		/// </summary>
		[Register("setDropHeight", "(I)Lin/dormetra/cube/views/ptr/header/StoreHouseHeader;", "GetSetDropHeight_IHandler")]
		public virtual unsafe StoreHouseHeader SetDropHeight(int p0)
		{
			JniArgumentValue* args = stackalloc JniArgumentValue[1];
			args[0] = new JniArgumentValue(p0);
			JniObjectReference result = _members.InstanceMethods.InvokeVirtualObjectMethod("setDropHeight.(I)Lin/dormetra/cube/views/ptr/header/StoreHouseHeader;", this, args);
			return Java.Lang.Object.GetObject<StoreHouseHeader>(result.Handle, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate GetSetLineWidth_IHandler()
		{
			if (cb_setLineWidth_I == null)
				cb_setLineWidth_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_L(n_SetLineWidth_I));
			return cb_setLineWidth_I;
		}

		/// <summary>
		/// Same return path as n_SetDropHeight: the managed result goes back to Java as a local
		/// handle.
		/// </summary>
		static IntPtr n_SetLineWidth_I(IntPtr jnienv, IntPtr native__this, int p0)
		{
			StoreHouseHeader header = Java.Lang.Object.GetObject<StoreHouseHeader>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle(header.SetLineWidth(p0));
		}

		/// <summary>
		/// Same chaining shape as SetDropHeight, calling the Java setLineWidth with the int value.
		/// </summary>
		[Register("setLineWidth", "(I)Lin/dormetra/cube/views/ptr/header/StoreHouseHeader;", "GetSetLineWidth_IHandler")]
		public virtual unsafe StoreHouseHeader SetLineWidth(int p0)
		{
			JniArgumentValue* args = stackalloc JniArgumentValue[1];
			args[0] = new JniArgumentValue(p0);
			JniObjectReference result = _members.InstanceMethods.InvokeVirtualObjectMethod("setLineWidth.(I)Lin/dormetra/cube/views/ptr/header/StoreHouseHeader;", this, args);
			return Java.Lang.Object.GetObject<StoreHouseHeader>(result.Handle, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate GetSetTextColor_IHandler()
		{
			if (cb_setTextColor_I == null)
				cb_setTextColor_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_L(n_SetTextColor_I));
			return cb_setTextColor_I;
		}

		/// <summary>
		/// Same return path for the text color callback.
		/// </summary>
		static IntPtr n_SetTextColor_I(IntPtr jnienv, IntPtr native__this, int p0)
		{
			StoreHouseHeader header = Java.Lang.Object.GetObject<StoreHouseHeader>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle(header.SetTextColor(p0));
		}

		/// <summary>
		/// Passes the int to the Java setTextColor method unchanged and wraps the returned header
		/// like the other chaining setters.
		/// </summary>
		[Register("setTextColor", "(I)Lin/dormetra/cube/views/ptr/header/StoreHouseHeader;", "GetSetTextColor_IHandler")]
		public virtual unsafe StoreHouseHeader SetTextColor(int p0)
		{
			JniArgumentValue* args = stackalloc JniArgumentValue[1];
			args[0] = new JniArgumentValue(p0);
			JniObjectReference result = _members.InstanceMethods.InvokeVirtualObjectMethod("setTextColor.(I)Lin/dormetra/cube/views/ptr/header/StoreHouseHeader;", this, args);
			return Java.Lang.Object.GetObject<StoreHouseHeader>(result.Handle, JniHandleOwnership.TransferLocalRef);
		}
	}
}
