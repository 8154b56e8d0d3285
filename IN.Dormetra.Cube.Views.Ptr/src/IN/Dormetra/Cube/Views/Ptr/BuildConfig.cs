/*
 * Mirrors a Java class's build constants as C# const values and gives managed code a peer for that
 * Java class. Because the values are const, callers compile them in and read them without any JNI
 * call. The static _members object binds this managed type to the Java class name, and class_ref,
 * JniPeerMembers, ThresholdClass and ThresholdType all read from it. The public constructor
 * creates a new Java instance through _members, while the internal one wraps a handle that already
 * exists.
 */
using System;

namespace IN.Dormetra.Cube.Views.Ptr {

	/// <summary>
	/// <para>Automatically generated file. DO NOT MODIFY</para>
	/// </summary>
	[global::Android.Runtime.Register ("in/dormetra/cube/views/ptr/BuildConfig", DoNotGenerateAcw=true)]
	public sealed class BuildConfig : global::Java.Lang.Object {
		/// <summary>
		/// <para>Automatically generated file. DO NOT MODIFY</para>
		/// </summary>
		[global::Android.Runtime.Register ("APPLICATION_ID")]
		public const string ApplicationId = (string) "in.dormetra.cube.views.ptr";
		/// <summary>
		/// <para>Automatically generated file. DO NOT MODIFY</para>
		/// </summary>
		[global::Android.Runtime.Register ("BUILD_TYPE")]
		public const string BuildType = (string) "release";
		/// <summary>
		/// <para>Automatically generated file. DO NOT MODIFY</para>
		/// </summary>
		[global::Android.Runtime.Register ("DEBUG")]
		public const bool Debug = (bool) false;
		/// <summary>
		/// <para>Automatically generated file. DO NOT MODIFY</para>
		/// </summary>
		[global::Android.Runtime.Register ("FLAVOR")]
		public const string Flavor = (string) "";
		/// <summary>
		/// <para>Automatically generated file. DO NOT MODIFY</para>
		/// </summary>
		[global::Android.Runtime.Register ("VERSION_CODE")]
		public const int VersionCode = (int) 1;
		/// <summary>
		/// <para>Automatically generated file. DO NOT MODIFY</para>
		/// </summary>
		[global::Android.Runtime.Register ("VERSION_NAME")]
		public const string VersionName = (string) "";
		/// <summary>
		/// Handle of the Java class as resolved by _members; new hides the inherited member of the
		/// same name.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		 [global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "Acceptable here for generated code.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Returns the shared static _members, so base Java.Lang.Object code uses this class's
			// JNI lookups.
			get { return _members; }
		}

		 [global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "Acceptable here for generated code.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// ThresholdClass and ThresholdType report this binding's own Java class and managed
			// type, which base-class code compares against an instance's actual type.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		 [global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", Justification = "Acceptable here for generated code.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Built once during type initialization, so the first use of any member above resolves the
		/// Java class by its JNI name.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members =
			new global::Android.Runtime.XAPeerMembers ("in/dormetra/cube/views/ptr/BuildConfig", typeof (BuildConfig));

		/// <summary>
		/// Wraps an existing Java reference; transfer tells the base class whether it takes
		/// ownership of that reference.
		/// </summary>
		internal BuildConfig (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe BuildConfig () : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// The base constructor is given a zero handle, so a non-zero one here means a Java
			// object is already attached, and no second one is created.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// Allocates the Java object under a local reference, takes that reference as this
			// peer's handle, then runs the Java no-argument constructor; this object's runtime
			// type is passed rather than BuildConfig itself.
			global::Java.Interop.JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
			SetHandle (o.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}
	}
}
