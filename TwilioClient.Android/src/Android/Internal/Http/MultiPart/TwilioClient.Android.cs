/*
 * Exposes the Java class com/android/internal/http/multipart/Part to .NET as an abstract wrapper.
 * Managed callers read its static byte-array fields and call its static and instance methods
 * through JNI. Each call looks up an id string of the form name-dot-signature in the shared static
 * _members table. Java code calling an overridable method on a managed subclass comes back through
 * an n_ static callback, which finds the managed peer and runs the matching abstract or virtual
 * member. Streams and arrays become local JNI references before each call and are released in a
 * finally block, and arrays are copied back afterwards into the caller's managed array.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Java.Interop;

namespace Android.Internal.Http.MultiPart {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.android.internal.http.multipart']/class[@name='Part']"
	[global::Android.Runtime.Register ("com/android/internal/http/multipart/Part", DoNotGenerateAcw=true)]
	public abstract class Part : global::Java.Lang.Object {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.android.internal.http.multipart']/class[@name='Part']/field[@name='CHARSET']"
		[global::Android.Runtime.Register ("CHARSET")]
		protected const string Charset = "; charset=";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.android.internal.http.multipart']/class[@name='Part']/field[@name='CONTENT_DISPOSITION']"
		[global::Android.Runtime.Register ("CONTENT_DISPOSITION")]
		protected const string ContentDisposition = "Content-Disposition: form-data; name=";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.android.internal.http.multipart']/class[@name='Part']/field[@name='CONTENT_TRANSFER_ENCODING']"
		[global::Android.Runtime.Register ("CONTENT_TRANSFER_ENCODING")]
		protected const string ContentTransferEncoding = "Content-Transfer-Encoding: ";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.android.internal.http.multipart']/class[@name='Part']/field[@name='CRLF']"
		[global::Android.Runtime.Register ("CRLF")]
		protected const string Crlf = "\r\n";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.android.internal.http.multipart']/class[@name='Part']/field[@name='EXTRA']"
		[global::Android.Runtime.Register ("EXTRA")]
		protected const string Extra = "--";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.android.internal.http.multipart']/class[@name='Part']/field[@name='QUOTE']"
		[global::Android.Runtime.Register ("QUOTE")]
		protected const string Quote = "\"";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.android.internal.http.multipart']/class[@name='Part']/field[@name='BOUNDARY_BYTES']"
		[Obsolete ("deprecated")]
		[global::Android.Runtime.Register ("BOUNDARY_BYTES")]
		protected static unsafe global::System.Collections.Generic.IList<byte> BoundaryBytes {
			// Each read fetches the static field again through _members using the id
			// "BOUNDARY_BYTES.[B", where [B is the JNI descriptor for byte[]. The returned handle
			// is wrapped as a JavaArray<byte>. TransferLocalRef hands the local reference to that
			// wrapper, so this getter does not delete it.
			get {
				const string __id = "BOUNDARY_BYTES.[B";
				try {
					// GetObjectValue resolves the field on the Java class that _members is keyed
					// to, not on the runtime subclass.
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Android.Runtime.JavaArray<byte>.FromJniHandle (__v.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.android.internal.http.multipart']/class[@name='Part']/field[@name='CHARSET_BYTES']"
		[global::Android.Runtime.Register ("CHARSET_BYTES")]
		protected static unsafe global::System.Collections.Generic.IList<byte> CharsetBytes {
			// Reads the CHARSET_BYTES static the same way as BoundaryBytes. Nothing in this class
			// ties its contents to the C# Charset constant above; the constant is a compile-time
			// string, while this value comes from Java on every read.
			get {
				const string __id = "CHARSET_BYTES.[B";
				try {
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Android.Runtime.JavaArray<byte>.FromJniHandle (__v.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.android.internal.http.multipart']/class[@name='Part']/field[@name='CONTENT_DISPOSITION_BYTES']"
		[global::Android.Runtime.Register ("CONTENT_DISPOSITION_BYTES")]
		protected static unsafe global::System.Collections.Generic.IList<byte> ContentDispositionBytes {
			// Reads the Java-side bytes of the disposition header prefix. As with the other byte
			// fields, each access makes a fresh JNI lookup and a new wrapper.
			get {
				const string __id = "CONTENT_DISPOSITION_BYTES.[B";
				try {
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Android.Runtime.JavaArray<byte>.FromJniHandle (__v.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.android.internal.http.multipart']/class[@name='Part']/field[@name='CONTENT_TRANSFER_ENCODING_BYTES']"
		[global::Android.Runtime.Register ("CONTENT_TRANSFER_ENCODING_BYTES")]
		protected static unsafe global::System.Collections.Generic.IList<byte> ContentTransferEncodingBytes {
			// Reads CONTENT_TRANSFER_ENCODING_BYTES; the field name before the dot and the [B
			// descriptor after it must both match the Java field, or the lookup in _members fails.
			get {
				const string __id = "CONTENT_TRANSFER_ENCODING_BYTES.[B";
				try {
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Android.Runtime.JavaArray<byte>.FromJniHandle (__v.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.android.internal.http.multipart']/class[@name='Part']/field[@name='CONTENT_TYPE_BYTES']"
		[global::Android.Runtime.Register ("CONTENT_TYPE_BYTES")]
		protected static unsafe global::System.Collections.Generic.IList<byte> ContentTypeBytes {
			// Reads CONTENT_TYPE_BYTES. Unlike the other byte fields here, it has no C# string
			// constant beside it.
			get {
				const string __id = "CONTENT_TYPE_BYTES.[B";
				try {
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Android.Runtime.JavaArray<byte>.FromJniHandle (__v.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.android.internal.http.multipart']/class[@name='Part']/field[@name='CRLF_BYTES']"
		[global::Android.Runtime.Register ("CRLF_BYTES")]
		protected static unsafe global::System.Collections.Generic.IList<byte> CrlfBytes {
			// Reads CRLF_BYTES from Java. The C# Crlf constant is the two characters carriage
			// return and line feed.
			get {
				const string __id = "CRLF_BYTES.[B";
				try {
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Android.Runtime.JavaArray<byte>.FromJniHandle (__v.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.android.internal.http.multipart']/class[@name='Part']/field[@name='EXTRA_BYTES']"
		[global::Android.Runtime.Register ("EXTRA_BYTES")]
		protected static unsafe global::System.Collections.Generic.IList<byte> ExtraBytes {
			// Reads EXTRA_BYTES. The matching C# constant Extra is the two-character string "--".
			get {
				const string __id = "EXTRA_BYTES.[B";
				try {
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Android.Runtime.JavaArray<byte>.FromJniHandle (__v.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.android.internal.http.multipart']/class[@name='Part']/field[@name='QUOTE_BYTES']"
		[global::Android.Runtime.Register ("QUOTE_BYTES")]
		protected static unsafe global::System.Collections.Generic.IList<byte> QuoteBytes {
			// Reads QUOTE_BYTES. The C# Quote constant holds a single double-quote character.
			get {
				const string __id = "QUOTE_BYTES.[B";
				try {
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Android.Runtime.JavaArray<byte>.FromJniHandle (__v.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Returns the JNI class handle held by the peer type in _members. The new modifier hides a
		/// base member with the same name, so this class answers with its own Java class rather
		/// than the base one.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the base Java.Lang.Object machinery the shared _members table, so the lookups it
		/// makes go to the Part Java class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Returns the same class handle as class_ref.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Returns the managed type registered in _members, which is always typeof(Part) even when
		/// the instance is a subclass.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists instead of creating one. The transfer argument
		/// tells the base class whether this wrapper takes over the given reference.
		/// </summary>
		protected Part (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.android.internal.http.multipart']/class[@name='Part']/constructor[@name='Part' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe Part () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means this wrapper is already bound to a Java object, so the
			// constructor returns rather than create a second one.
			if (Handle != IntPtr.Zero)
				return;

			// Creation runs in three steps whose order matters: start, bind the handle, then
			// finish. Part is abstract, so GetType() here is always a derived type, and that type
			// is what StartCreateInstance receives along with the no-argument signature "()V".
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// The new reference is bound to this wrapper with TransferLocalRef before
			// FinishCreateInstance runs, because that step is passed this and works on its handle.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.android.internal.http.multipart']/class[@name='Part']/method[@name='getBoundary' and count(parameter)=0]"
		[Obsolete ("deprecated")]
		public static unsafe string Boundary {
			// Register gives the Java getter name and its signature, returning java.lang.String.
			// The string is empty in the third position because a static member has no callback
			// handler.
			[Register ("getBoundary", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getBoundary.()Ljava/lang/String;";
				try {
					// Calls the static getBoundary and turns the returned java.lang.String into a
					// managed string. TransferLocalRef lets GetString release the local reference
					// the call produced.
					return JNIEnv.GetString (_members.StaticMethods.InvokeObjectMethod (__id, null).Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Caches the callback delegate for getCharSet, so every call of the handler getter returns
		/// the same instance.
		/// </summary>
		static Delegate cb_getCharSet;
#pragma warning disable 0169
		/// <summary>
		/// The Register attribute on CharSet names this method as the handler getter. It builds the
		/// delegate around n_GetCharSet on the first call and reuses the cached one after that.
		/// </summary>
		static Delegate GetGetCharSetHandler ()
		{
			if (cb_getCharSet == null)
				cb_getCharSet = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCharSet);
			return cb_getCharSet;
		}

		/// <summary>
		/// Entry point when Java calls getCharSet on an object backed by a managed subclass.
		/// DoNotTransfer is used because the this reference belongs to the Java caller and must not
		/// be released here.
		/// </summary>
		static IntPtr n_GetCharSet (IntPtr jnienv, IntPtr native__this)
		{
			global::Android.Internal.Http.MultiPart.Part __this = global::Java.Lang.Object.GetObject<global::Android.Internal.Http.MultiPart.Part> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads the subclass's CharSet and returns it to Java as a new java.lang.String made
			// by NewString.
			return JNIEnv.NewString (__this.CharSet);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.android.internal.http.multipart']/class[@name='Part']/method[@name='getCharSet' and count(parameter)=0]"
		public abstract string CharSet {
			// The third Register argument links the Java method getCharSet to
			// GetGetCharSetHandler, so a Java call is routed to the managed override.
			[Register ("getCharSet", "()Ljava/lang/String;", "GetGetCharSetHandler")]
			get;
		}

		/// <summary>
		/// Caches the delegate for getContentType, built at most once unless two threads race on
		/// the null check.
		/// </summary>
		static Delegate cb_getContentType;
#pragma warning disable 0169
		/// <summary>
		/// Named by the Register attribute on ContentType. It wraps n_GetContentType, whose
		/// (IntPtr, IntPtr) to IntPtr shape matches the delegate type it is cast to.
		/// </summary>
		static Delegate GetGetContentTypeHandler ()
		{
			if (cb_getContentType == null)
				cb_getContentType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetContentType);
			return cb_getContentType;
		}

		/// <summary>
		/// Java-to-managed path for getContentType: it finds the managed peer of the Java object,
		/// then reads the abstract property.
		/// </summary>
		static IntPtr n_GetContentType (IntPtr jnienv, IntPtr native__this)
		{
			global::Android.Internal.Http.MultiPart.Part __this = global::Java.Lang.Object.GetObject<global::Android.Internal.Http.MultiPart.Part> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Each call allocates a fresh Java string from the managed value.
			return JNIEnv.NewString (__this.ContentType);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.android.internal.http.multipart']/class[@name='Part']/method[@name='getContentType' and count(parameter)=0]"
		public abstract string ContentType {
			// Has no managed body; each subclass must supply the value that Java receives through
			// n_GetContentType.
			[Register ("getContentType", "()Ljava/lang/String;", "GetGetContentTypeHandler")]
			get;
		}

		/// <summary>
		/// Caches the delegate for the boolean callback isRepeatable.
		/// </summary>
		static Delegate cb_isRepeatable;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate for n_IsRepeatable on first use. Unlike the string callbacks, it
		/// returns a bool, so a different delegate type is used.
		/// </summary>
		static Delegate GetIsRepeatableHandler ()
		{
			if (cb_isRepeatable == null)
				cb_isRepeatable = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsRepeatable);
			return cb_isRepeatable;
		}

		/// <summary>
		/// Called from Java for isRepeatable. It returns the managed property's value unchanged,
		/// with no string or array conversion.
		/// </summary>
		static bool n_IsRepeatable (IntPtr jnienv, IntPtr native__this)
		{
			global::Android.Internal.Http.MultiPart.Part __this = global::Java.Lang.Object.GetObject<global::Android.Internal.Http.MultiPart.Part> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsRepeatable;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.android.internal.http.multipart']/class[@name='Part']/method[@name='isRepeatable' and count(parameter)=0]"
		public virtual unsafe bool IsRepeatable {
			// The Register descriptor "()Z" is the JNI form of a method that takes no arguments
			// and returns boolean.
			[Register ("isRepeatable", "()Z", "GetIsRepeatableHandler")]
			get {
				const string __id = "isRepeatable.()Z";
				try {
					// This default body asks the Java class for its own isRepeatable through
					// _members. Subclasses can override the property, and Java calls then reach
					// the override through n_IsRepeatable.
					return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				} finally {
				}
			}
		}

		/// <summary>
		/// Caches the delegate for the getName callback.
		/// </summary>
		static Delegate cb_getName;
#pragma warning disable 0169
		/// <summary>
		/// The getter named in the Register attribute on Name. It creates the wrapper around
		/// n_GetName lazily.
		/// </summary>
		static Delegate GetGetNameHandler ()
		{
			if (cb_getName == null)
				cb_getName = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetName);
			return cb_getName;
		}

		/// <summary>
		/// Runs when Java asks a managed subclass for getName; the Java this reference is looked up
		/// without taking ownership.
		/// </summary>
		static IntPtr n_GetName (IntPtr jnienv, IntPtr native__this)
		{
			global::Android.Internal.Http.MultiPart.Part __this = global::Java.Lang.Object.GetObject<global::Android.Internal.Http.MultiPart.Part> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the managed Name to a new Java string for the caller.
			return JNIEnv.NewString (__this.Name);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.android.internal.http.multipart']/class[@name='Part']/method[@name='getName' and count(parameter)=0]"
		public abstract string Name {
			// Abstract, so there is no managed route from C# to the Java getName; only subclasses
			// supply the value.
			[Register ("getName", "()Ljava/lang/String;", "GetGetNameHandler")]
			get;
		}

		/// <summary>
		/// Caches the delegate for the getTransferEncoding callback.
		/// </summary>
		static Delegate cb_getTransferEncoding;
#pragma warning disable 0169
		/// <summary>
		/// Creates the getTransferEncoding callback delegate on first use and returns the cached
		/// one afterwards.
		/// </summary>
		static Delegate GetGetTransferEncodingHandler ()
		{
			if (cb_getTransferEncoding == null)
				cb_getTransferEncoding = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTransferEncoding);
			return cb_getTransferEncoding;
		}

		/// <summary>
		/// Java-side entry for getTransferEncoding: it resolves the peer and reads the abstract
		/// property.
		/// </summary>
		static IntPtr n_GetTransferEncoding (IntPtr jnienv, IntPtr native__this)
		{
			global::Android.Internal.Http.MultiPart.Part __this = global::Java.Lang.Object.GetObject<global::Android.Internal.Http.MultiPart.Part> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns a new java.lang.String built from the subclass value.
			return JNIEnv.NewString (__this.TransferEncoding);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.android.internal.http.multipart']/class[@name='Part']/method[@name='getTransferEncoding' and count(parameter)=0]"
		public abstract string TransferEncoding {
			// Each concrete subclass must provide this value, since Java reaches it only through
			// n_GetTransferEncoding.
			[Register ("getTransferEncoding", "()Ljava/lang/String;", "GetGetTransferEncodingHandler")]
			get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.android.internal.http.multipart']/class[@name='Part']/method[@name='getLengthOfParts' and count(parameter)=1 and parameter[1][@type='com.android.internal.http.multipart.Part[]']]"
		[Register ("getLengthOfParts", "([Lcom/android/internal/http/multipart/Part;)J", "")]
		public static unsafe long GetLengthOfParts (global::Android.Internal.Http.MultiPart.Part[] p0)
		{
			// The descriptor takes an array of Part objects and returns J, the JNI code for long,
			// so the result arrives as a C# long.
			const string __id = "getLengthOfParts.([Lcom/android/internal/http/multipart/Part;)J";
			// Builds a Java array holding the Java references of each managed Part, so that Java
			// receives the Java objects behind the wrappers.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				// The single JNI argument sits in stack memory that lasts only until this method
				// returns.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				return _members.StaticMethods.InvokeInt64Method (__id, __args);
			} finally {
				// The copy-back and release run only for a non-null array. CopyArray writes the
				// Java array's elements back into p0 before the local reference is deleted.
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
				// Keeps p0 reachable until after the Java call and the copy-back, so it cannot be
				// collected while Java still uses it.
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.android.internal.http.multipart']/class[@name='Part']/method[@name='getLengthOfParts' and count(parameter)=2 and parameter[1][@type='com.android.internal.http.multipart.Part[]'] and parameter[2][@type='byte[]']]"
		[Register ("getLengthOfParts", "([Lcom/android/internal/http/multipart/Part;[B)J", "")]
		public static unsafe long GetLengthOfParts (global::Android.Internal.Http.MultiPart.Part[] p0, byte[] p1)
		{
			// This overload adds a byte array as the second argument; its descriptor ends in [B)J,
			// so the result is again a long.
			const string __id = "getLengthOfParts.([Lcom/android/internal/http/multipart/Part;[B)J";
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			// Both arrays are converted before the try block, so the finally block can release
			// them whether the call returns or throws.
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				return _members.StaticMethods.InvokeInt64Method (__id, __args);
			} finally {
				// Each array is copied back and released on its own, and only when the caller
				// passed it non-null.
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
				if (p1 != null) {
					JNIEnv.CopyArray (native_p1, p1);
					JNIEnv.DeleteLocalRef (native_p1);
				}
				// Keeps both arrays alive until the call and the copy-backs have finished.
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// Caches the delegate for the getPartBoundary callback.
		/// </summary>
		static Delegate cb_getPartBoundary;
#pragma warning disable 0169
		/// <summary>
		/// Handler getter named in the Register attribute on GetPartBoundary. It wraps
		/// n_GetPartBoundary once.
		/// </summary>
		static Delegate GetGetPartBoundaryHandler ()
		{
			if (cb_getPartBoundary == null)
				cb_getPartBoundary = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPartBoundary);
			return cb_getPartBoundary;
		}

		/// <summary>
		/// Java-to-managed path for getPartBoundary. The override's managed byte[] is turned into a
		/// new Java array and returned to Java.
		/// </summary>
		static IntPtr n_GetPartBoundary (IntPtr jnienv, IntPtr native__this)
		{
			global::Android.Internal.Http.MultiPart.Part __this = global::Java.Lang.Object.GetObject<global::Android.Internal.Http.MultiPart.Part> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewArray (__this.GetPartBoundary ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.android.internal.http.multipart']/class[@name='Part']/method[@name='getPartBoundary' and count(parameter)=0]"
		[Register ("getPartBoundary", "()[B", "GetGetPartBoundaryHandler")]
		protected virtual unsafe byte[] GetPartBoundary ()
		{
			const string __id = "getPartBoundary.()[B";
			try {
				// GetArray converts the returned Java byte array into a managed byte[].
				// typeof(byte) sets the element type, and TransferLocalRef releases the call's
				// local reference.
				return (byte[]) JNIEnv.GetArray (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
			}
		}

		/// <summary>
		/// Caches the delegate for the length callback.
		/// </summary>
		static Delegate cb_length;
#pragma warning disable 0169
		/// <summary>
		/// Wraps n_Length, whose return is a long, on first use.
		/// </summary>
		static Delegate GetLengthHandler ()
		{
			if (cb_length == null)
				cb_length = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_Length);
			return cb_length;
		}

		/// <summary>
		/// Java calls length on a managed subclass through this method, which forwards to the
		/// managed Length and returns its value as is.
		/// </summary>
		static long n_Length (IntPtr jnienv, IntPtr native__this)
		{
			global::Android.Internal.Http.MultiPart.Part __this = global::Java.Lang.Object.GetObject<global::Android.Internal.Http.MultiPart.Part> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Length ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.android.internal.http.multipart']/class[@name='Part']/method[@name='length' and count(parameter)=0]"
		[Register ("length", "()J", "GetLengthHandler")]
		public virtual unsafe long Length ()
		{
			// "()J" means no arguments and a long result.
			const string __id = "length.()J";
			try {
				// The default implementation calls the Java class's length() through _members;
				// overriding this method changes what Java callers get as well.
				return _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Caches the delegate for the lengthOfData callback.
		/// </summary>
		static Delegate cb_lengthOfData;
#pragma warning disable 0169
		/// <summary>
		/// Builds the lengthOfData callback delegate from n_LengthOfData on first use and returns
		/// the cached one afterwards.
		/// </summary>
		static Delegate GetLengthOfDataHandler ()
		{
			if (cb_lengthOfData == null)
				cb_lengthOfData = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_LengthOfData);
			return cb_lengthOfData;
		}

		/// <summary>
		/// Entry point for Java calls to lengthOfData; it forwards to the subclass's
		/// implementation.
		/// </summary>
		static long n_LengthOfData (IntPtr jnienv, IntPtr native__this)
		{
			global::Android.Internal.Http.MultiPart.Part __this = global::Java.Lang.Object.GetObject<global::Android.Internal.Http.MultiPart.Part> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.LengthOfData ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.android.internal.http.multipart']/class[@name='Part']/method[@name='lengthOfData' and count(parameter)=0]"
		[Register ("lengthOfData", "()J", "GetLengthOfDataHandler")]
		protected abstract long LengthOfData ();

		/// <summary>
		/// Caches the delegate for the send callback, which takes an output stream.
		/// </summary>
		static Delegate cb_send_Ljava_io_OutputStream_;
#pragma warning disable 0169
		/// <summary>
		/// Handler getter for Send. Its delegate type has a third pointer parameter for the stream
		/// and no return value.
		/// </summary>
		static Delegate GetSend_Ljava_io_OutputStream_Handler ()
		{
			if (cb_send_Ljava_io_OutputStream_ == null)
				cb_send_Ljava_io_OutputStream_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Send_Ljava_io_OutputStream_);
			return cb_send_Ljava_io_OutputStream_;
		}

		/// <summary>
		/// When Java calls send on a managed subclass, the Java OutputStream handle is wrapped as a
		/// .NET Stream. DoNotTransfer leaves the reference owned by the Java caller.
		/// </summary>
		static void n_Send_Ljava_io_OutputStream_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Android.Internal.Http.MultiPart.Part __this = global::Java.Lang.Object.GetObject<global::Android.Internal.Http.MultiPart.Part> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The ! operator only silences the nullable warning; it does not check the result.
			global::System.IO.Stream p0 = (global::System.IO.Stream) global::Android.Runtime.OutputStreamInvoker.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.Send (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.android.internal.http.multipart']/class[@name='Part']/method[@name='send' and count(parameter)=1 and parameter[1][@type='java.io.OutputStream']]"
		[Register ("send", "(Ljava/io/OutputStream;)V", "GetSend_Ljava_io_OutputStream_Handler")]
		public virtual unsafe void Send (global::System.IO.Stream p0)
		{
			// "(Ljava/io/OutputStream;)V" takes one java.io.OutputStream and returns void.
			const string __id = "send.(Ljava/io/OutputStream;)V";
			// Exposes the managed Stream to Java as an OutputStream through a local reference,
			// which must be deleted after the call.
			IntPtr native_p0 = global::Android.Runtime.OutputStreamAdapter.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// The stream reference is deleted whether or not the Java call threw, and the
				// Stream is kept alive until this point.
				JNIEnv.DeleteLocalRef (native_p0);
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Caches the delegate for sendContentTypeHeader.
		/// </summary>
		static Delegate cb_sendContentTypeHeader_Ljava_io_OutputStream_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the sendContentTypeHeader callback delegate from
		/// n_SendContentTypeHeader_Ljava_io_OutputStream_ on first use.
		/// </summary>
		static Delegate GetSendContentTypeHeader_Ljava_io_OutputStream_Handler ()
		{
			if (cb_sendContentTypeHeader_Ljava_io_OutputStream_ == null)
				cb_sendContentTypeHeader_Ljava_io_OutputStream_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SendContentTypeHeader_Ljava_io_OutputStream_);
			return cb_sendContentTypeHeader_Ljava_io_OutputStream_;
		}

		/// <summary>
		/// Routes Java's sendContentTypeHeader to the managed override, wrapping the stream handle
		/// without taking ownership.
		/// </summary>
		static void n_SendContentTypeHeader_Ljava_io_OutputStream_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Android.Internal.Http.MultiPart.Part __this = global::Java.Lang.Object.GetObject<global::Android.Internal.Http.MultiPart.Part> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::System.IO.Stream p0 = (global::System.IO.Stream) global::Android.Runtime.OutputStreamInvoker.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.SendContentTypeHeader (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.android.internal.http.multipart']/class[@name='Part']/method[@name='sendContentTypeHeader' and count(parameter)=1 and parameter[1][@type='java.io.OutputStream']]"
		[Register ("sendContentTypeHeader", "(Ljava/io/OutputStream;)V", "GetSendContentTypeHeader_Ljava_io_OutputStream_Handler")]
		protected virtual unsafe void SendContentTypeHeader (global::System.IO.Stream p0)
		{
			// The call goes to Java's sendContentTypeHeader with the managed stream wrapped as an
			// OutputStream.
			const string __id = "sendContentTypeHeader.(Ljava/io/OutputStream;)V";
			IntPtr native_p0 = global::Android.Runtime.OutputStreamAdapter.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Releases the adapter reference made at the top of the method, after the call
				// ends normally or by exception.
				JNIEnv.DeleteLocalRef (native_p0);
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Caches the delegate for the abstract sendData.
		/// </summary>
		static Delegate cb_sendData_Ljava_io_OutputStream_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the sendData callback delegate on first use and returns the cached one
		/// afterwards.
		/// </summary>
		static Delegate GetSendData_Ljava_io_OutputStream_Handler ()
		{
			if (cb_sendData_Ljava_io_OutputStream_ == null)
				cb_sendData_Ljava_io_OutputStream_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SendData_Ljava_io_OutputStream_);
			return cb_sendData_Ljava_io_OutputStream_;
		}

		/// <summary>
		/// The only route into the subclass's SendData: Java calls sendData, and this callback
		/// wraps the stream and forwards it.
		/// </summary>
		static void n_SendData_Ljava_io_OutputStream_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Android.Internal.Http.MultiPart.Part __this = global::Java.Lang.Object.GetObject<global::Android.Internal.Http.MultiPart.Part> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::System.IO.Stream p0 = (global::System.IO.Stream) global::Android.Runtime.OutputStreamInvoker.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.SendData (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.android.internal.http.multipart']/class[@name='Part']/method[@name='sendData' and count(parameter)=1 and parameter[1][@type='java.io.OutputStream']]"
		[Register ("sendData", "(Ljava/io/OutputStream;)V", "GetSendData_Ljava_io_OutputStream_Handler")]
		protected abstract void SendData (global::System.IO.Stream p0);

		/// <summary>
		/// Caches the delegate for sendDispositionHeader.
		/// </summary>
		static Delegate cb_sendDispositionHeader_Ljava_io_OutputStream_;
#pragma warning disable 0169
		/// <summary>
		/// Creates the sendDispositionHeader callback wrapper on first use and returns the cached
		/// one afterwards.
		/// </summary>
		static Delegate GetSendDispositionHeader_Ljava_io_OutputStream_Handler ()
		{
			if (cb_sendDispositionHeader_Ljava_io_OutputStream_ == null)
				cb_sendDispositionHeader_Ljava_io_OutputStream_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SendDispositionHeader_Ljava_io_OutputStream_);
			return cb_sendDispositionHeader_Ljava_io_OutputStream_;
		}

		/// <summary>
		/// Java-to-managed forwarding for sendDispositionHeader, with the OutputStream presented to
		/// the override as a Stream.
		/// </summary>
		static void n_SendDispositionHeader_Ljava_io_OutputStream_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Android.Internal.Http.MultiPart.Part __this = global::Java.Lang.Object.GetObject<global::Android.Internal.Http.MultiPart.Part> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::System.IO.Stream p0 = (global::System.IO.Stream) global::Android.Runtime.OutputStreamInvoker.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.SendDispositionHeader (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.android.internal.http.multipart']/class[@name='Part']/method[@name='sendDispositionHeader' and count(parameter)=1 and parameter[1][@type='java.io.OutputStream']]"
		[Register ("sendDispositionHeader", "(Ljava/io/OutputStream;)V", "GetSendDispositionHeader_Ljava_io_OutputStream_Handler")]
		protected virtual unsafe void SendDispositionHeader (global::System.IO.Stream p0)
		{
			// The default implementation invokes Java's sendDispositionHeader with the managed
			// stream wrapped as an OutputStream.
			const string __id = "sendDispositionHeader.(Ljava/io/OutputStream;)V";
			IntPtr native_p0 = global::Android.Runtime.OutputStreamAdapter.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Deletes the local reference even if the call threw.
				JNIEnv.DeleteLocalRef (native_p0);
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Caches the delegate for sendEnd.
		/// </summary>
		static Delegate cb_sendEnd_Ljava_io_OutputStream_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the sendEnd callback delegate lazily and returns the cached one afterwards.
		/// </summary>
		static Delegate GetSendEnd_Ljava_io_OutputStream_Handler ()
		{
			if (cb_sendEnd_Ljava_io_OutputStream_ == null)
				cb_sendEnd_Ljava_io_OutputStream_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SendEnd_Ljava_io_OutputStream_);
			return cb_sendEnd_Ljava_io_OutputStream_;
		}

		/// <summary>
		/// Runs the managed SendEnd when Java calls sendEnd on a managed subclass.
		/// </summary>
		static void n_SendEnd_Ljava_io_OutputStream_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Android.Internal.Http.MultiPart.Part __this = global::Java.Lang.Object.GetObject<global::Android.Internal.Http.MultiPart.Part> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::System.IO.Stream p0 = (global::System.IO.Stream) global::Android.Runtime.OutputStreamInvoker.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.SendEnd (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.android.internal.http.multipart']/class[@name='Part']/method[@name='sendEnd' and count(parameter)=1 and parameter[1][@type='java.io.OutputStream']]"
		[Register ("sendEnd", "(Ljava/io/OutputStream;)V", "GetSendEnd_Ljava_io_OutputStream_Handler")]
		protected virtual unsafe void SendEnd (global::System.IO.Stream p0)
		{
			// The default body calls Java's sendEnd with the same stream conversion and cleanup as
			// the other send methods.
			const string __id = "sendEnd.(Ljava/io/OutputStream;)V";
			IntPtr native_p0 = global::Android.Runtime.OutputStreamAdapter.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Caches the delegate for sendEndOfHeader.
		/// </summary>
		static Delegate cb_sendEndOfHeader_Ljava_io_OutputStream_;
#pragma warning disable 0169
		/// <summary>
		/// Creates the sendEndOfHeader callback delegate lazily and returns the cached one
		/// afterwards.
		/// </summary>
		static Delegate GetSendEndOfHeader_Ljava_io_OutputStream_Handler ()
		{
			if (cb_sendEndOfHeader_Ljava_io_OutputStream_ == null)
				cb_sendEndOfHeader_Ljava_io_OutputStream_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SendEndOfHeader_Ljava_io_OutputStream_);
			return cb_sendEndOfHeader_Ljava_io_OutputStream_;
		}

		/// <summary>
		/// Forwards Java's sendEndOfHeader call to the managed override.
		/// </summary>
		static void n_SendEndOfHeader_Ljava_io_OutputStream_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Android.Internal.Http.MultiPart.Part __this = global::Java.Lang.Object.GetObject<global::Android.Internal.Http.MultiPart.Part> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::System.IO.Stream p0 = (global::System.IO.Stream) global::Android.Runtime.OutputStreamInvoker.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.SendEndOfHeader (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.android.internal.http.multipart']/class[@name='Part']/method[@name='sendEndOfHeader' and count(parameter)=1 and parameter[1][@type='java.io.OutputStream']]"
		[Register ("sendEndOfHeader", "(Ljava/io/OutputStream;)V", "GetSendEndOfHeader_Ljava_io_OutputStream_Handler")]
		protected virtual unsafe void SendEndOfHeader (global::System.IO.Stream p0)
		{
			// The default body passes the stream to Java's sendEndOfHeader through a temporary
			// local reference.
			const string __id = "sendEndOfHeader.(Ljava/io/OutputStream;)V";
			IntPtr native_p0 = global::Android.Runtime.OutputStreamAdapter.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.android.internal.http.multipart']/class[@name='Part']/method[@name='sendParts' and count(parameter)=2 and parameter[1][@type='java.io.OutputStream'] and parameter[2][@type='com.android.internal.http.multipart.Part[]']]"
		[Register ("sendParts", "(Ljava/io/OutputStream;[Lcom/android/internal/http/multipart/Part;)V", "")]
		public static unsafe void SendParts (global::System.IO.Stream p0, global::Android.Internal.Http.MultiPart.Part[] p1)
		{
			// A static method that takes a stream and a Part array and returns void; it has no
			// callback handler, so subclasses cannot override it.
			const string __id = "sendParts.(Ljava/io/OutputStream;[Lcom/android/internal/http/multipart/Part;)V";
			IntPtr native_p0 = global::Android.Runtime.OutputStreamAdapter.ToLocalJniHandle (p0);
			// The Part array is converted after the stream, and both are released in finally.
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				// The stream reference is always deleted. The array is copied back into p1 and
				// then released only when p1 is non-null.
				JNIEnv.DeleteLocalRef (native_p0);
				if (p1 != null) {
					JNIEnv.CopyArray (native_p1, p1);
					JNIEnv.DeleteLocalRef (native_p1);
				}
				// Keeps the Stream and the Part array alive until Java has finished with them.
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.android.internal.http.multipart']/class[@name='Part']/method[@name='sendParts' and count(parameter)=3 and parameter[1][@type='java.io.OutputStream'] and parameter[2][@type='com.android.internal.http.multipart.Part[]'] and parameter[3][@type='byte[]']]"
		[Register ("sendParts", "(Ljava/io/OutputStream;[Lcom/android/internal/http/multipart/Part;[B)V", "")]
		public static unsafe void SendParts (global::System.IO.Stream p0, global::Android.Internal.Http.MultiPart.Part[] p1, byte[] p2)
		{
			// Like the two-argument SendParts, with an added byte array as the third JNI argument.
			const string __id = "sendParts.(Ljava/io/OutputStream;[Lcom/android/internal/http/multipart/Part;[B)V";
			IntPtr native_p0 = global::Android.Runtime.OutputStreamAdapter.ToLocalJniHandle (p0);
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			// All three native references exist before the try block, so the finally block can
			// clean up every one of them.
			IntPtr native_p2 = JNIEnv.NewArray (p2);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (native_p2);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				// Each array is handled separately: it is copied back into the managed array and
				// its local reference deleted, and a null argument is skipped.
				if (p1 != null) {
					JNIEnv.CopyArray (native_p1, p1);
					JNIEnv.DeleteLocalRef (native_p1);
				}
				if (p2 != null) {
					JNIEnv.CopyArray (native_p2, p2);
					JNIEnv.DeleteLocalRef (native_p2);
				}
				// All three arguments stay reachable until the Java call and the copy-backs have
				// finished.
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
				GC.KeepAlive (p2);
			}
		}

		/// <summary>
		/// Caches the delegate for sendStart.
		/// </summary>
		static Delegate cb_sendStart_Ljava_io_OutputStream_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the sendStart callback delegate on first use and returns the cached one
		/// afterwards.
		/// </summary>
		static Delegate GetSendStart_Ljava_io_OutputStream_Handler ()
		{
			if (cb_sendStart_Ljava_io_OutputStream_ == null)
				cb_sendStart_Ljava_io_OutputStream_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SendStart_Ljava_io_OutputStream_);
			return cb_sendStart_Ljava_io_OutputStream_;
		}

		/// <summary>
		/// Java calls sendStart and reaches the managed override through this method.
		/// </summary>
		static void n_SendStart_Ljava_io_OutputStream_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Android.Internal.Http.MultiPart.Part __this = global::Java.Lang.Object.GetObject<global::Android.Internal.Http.MultiPart.Part> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::System.IO.Stream p0 = (global::System.IO.Stream) global::Android.Runtime.OutputStreamInvoker.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.SendStart (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.android.internal.http.multipart']/class[@name='Part']/method[@name='sendStart' and count(parameter)=1 and parameter[1][@type='java.io.OutputStream']]"
		[Register ("sendStart", "(Ljava/io/OutputStream;)V", "GetSendStart_Ljava_io_OutputStream_Handler")]
		protected virtual unsafe void SendStart (global::System.IO.Stream p0)
		{
			// The default body calls Java's sendStart, wrapping the stream in an OutputStream
			// adapter for the length of the call.
			const string __id = "sendStart.(Ljava/io/OutputStream;)V";
			IntPtr native_p0 = global::Android.Runtime.OutputStreamAdapter.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Caches the delegate for sendTransferEncodingHeader.
		/// </summary>
		static Delegate cb_sendTransferEncodingHeader_Ljava_io_OutputStream_;
#pragma warning disable 0169
		/// <summary>
		/// Creates the sendTransferEncodingHeader callback delegate on first use and returns the
		/// cached one afterwards.
		/// </summary>
		static Delegate GetSendTransferEncodingHeader_Ljava_io_OutputStream_Handler ()
		{
			if (cb_sendTransferEncodingHeader_Ljava_io_OutputStream_ == null)
				cb_sendTransferEncodingHeader_Ljava_io_OutputStream_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SendTransferEncodingHeader_Ljava_io_OutputStream_);
			return cb_sendTransferEncodingHeader_Ljava_io_OutputStream_;
		}

		/// <summary>
		/// Forwards Java's sendTransferEncodingHeader to the managed override, with the stream
		/// handle still owned by Java.
		/// </summary>
		static void n_SendTransferEncodingHeader_Ljava_io_OutputStream_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Android.Internal.Http.MultiPart.Part __this = global::Java.Lang.Object.GetObject<global::Android.Internal.Http.MultiPart.Part> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::System.IO.Stream p0 = (global::System.IO.Stream) global::Android.Runtime.OutputStreamInvoker.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.SendTransferEncodingHeader (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.android.internal.http.multipart']/class[@name='Part']/method[@name='sendTransferEncodingHeader' and count(parameter)=1 and parameter[1][@type='java.io.OutputStream']]"
		[Register ("sendTransferEncodingHeader", "(Ljava/io/OutputStream;)V", "GetSendTransferEncodingHeader_Ljava_io_OutputStream_Handler")]
		protected virtual unsafe void SendTransferEncodingHeader (global::System.IO.Stream p0)
		{
			// The default body calls Java's sendTransferEncodingHeader, deleting the stream
			// reference and keeping the Stream alive through the finally block.
			const string __id = "sendTransferEncodingHeader.(Ljava/io/OutputStream;)V";
			IntPtr native_p0 = global::Android.Runtime.OutputStreamAdapter.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// The one lookup table that every id string, class handle and constructor step in this
		/// class goes through. It is keyed by the Java class path and typeof(Part), so each
		/// name-and-signature string must match a member of that Java class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/android/internal/http/multipart/Part", typeof (Part));
	}
}
