// Stand-in of Mono.Android's java.lang peers (Object, Throwable and exceptions, Enum, Class, String, Runnable): each managed peer is bound to a Java object in the handle table of JavaSide.
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Java.Lang
{
	[Register ("java/lang/Object", DoNotGenerateAcw = true)]
	public partial class Object
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("java/lang/Object", typeof (Object));
		IntPtr handle;

		public Object ()
		{
			handle = JavaSide.Bind (this, IntPtr.Zero);
		}

		/// <summary>Binds to an existing Java object; with a zero handle a bound type waits for its own StartCreateInstance, a managed type gets a new Java object.</summary>
		public Object (IntPtr handle, JniHandleOwnership transfer)
		{
			// In Mono.Android a zero handle leaves the peer without a Java object. Here, a type
			// that JavaSide does not report as bound still gets a new Java object at once.
			if (handle != IntPtr.Zero || !JavaSide.IsBound (GetType ()))
				this.handle = JavaSide.Bind (this, handle);
		}

		public IntPtr Handle => handle;
		public JniObjectReference PeerReference => new JniObjectReference (handle);
		public virtual JniPeerMembers JniPeerMembers => _members;
		protected virtual IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected virtual Type ThresholdType => _members.ManagedPeerType;
		public Class Class => Class.FromType (GetType ());

		protected void SetHandle (IntPtr value, JniHandleOwnership transfer)
		{
			if (handle != IntPtr.Zero)
				JavaSide.Unbind (this, handle);
			handle = value == IntPtr.Zero ? IntPtr.Zero : JavaSide.Bind (this, value);
		}

		public void Dispose ()
		{
			Dispose (true);
			GC.SuppressFinalize (this);
		}

		protected virtual void Dispose (bool disposing)
		{
			if (handle != IntPtr.Zero)
				JavaSide.Unbind (this, handle);
			handle = IntPtr.Zero;
		}

		public override string ToString () => JavaLangText.Of (handle) ?? base.ToString ();

		/// <summary>
		/// The transfer argument is ignored in this stub. Mono.Android uses it to decide whether to
		/// release the reference that was passed in.
		/// </summary>
		public static T GetObject<T> (IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject => JavaSide.Peer<T> (handle);

		public static T GetObject<T> (IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject => JavaSide.Peer<T> (handle);
	}

	static class JavaLangText
	{
		/// <summary>Java's toString(): the class's Java side, a string's text, else class@handle.</summary>
		internal static string Of (IntPtr handle)
		{
			var o = JavaSide.Find (handle);
			if (o == null)
				return null;
			if (o.Value is string s)
				return s;
			var r = JavaSide.Invoke (o.JniClass, "toString.()Ljava/lang/String;", o, Array.Empty<object> ());
			// The fallback uses the handle in hex, whereas java.lang.Object.toString uses the hash
			// code in hex.
			return r is IntPtr p ? JavaSide.GetString (p) : o.JniClass.Replace ('/', '.') + "@" + ((long) handle).ToString ("x");
		}
	}

	[Register ("java/lang/Throwable", DoNotGenerateAcw = true)]
	public partial class Throwable
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("java/lang/Throwable", typeof (Throwable));
		IntPtr handle;

		public Throwable () { handle = JavaSide.Bind (this, IntPtr.Zero); }
		public Throwable (string message) : base (message) { handle = JavaSide.Bind (this, IntPtr.Zero); }
		public Throwable (string message, Throwable cause) : base (message, cause) { handle = JavaSide.Bind (this, IntPtr.Zero); }

		public Throwable (IntPtr handle, JniHandleOwnership transfer)
		{
			if (handle != IntPtr.Zero || !JavaSide.IsBound (GetType ()))
				this.handle = JavaSide.Bind (this, handle);
		}

		public IntPtr Handle => handle;
		public JniObjectReference PeerReference => new JniObjectReference (handle);
		public virtual JniPeerMembers JniPeerMembers => _members;
		protected virtual IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected virtual Type ThresholdType => _members.ManagedPeerType;

		protected void SetHandle (IntPtr value, JniHandleOwnership transfer)
		{
			if (handle != IntPtr.Zero)
				JavaSide.Unbind (this, handle);
			handle = value == IntPtr.Zero ? IntPtr.Zero : JavaSide.Bind (this, value);
		}

		public void Dispose ()
		{
			Dispose (true);
			GC.SuppressFinalize (this);
		}

		protected virtual void Dispose (bool disposing)
		{
			if (handle != IntPtr.Zero)
				JavaSide.Unbind (this, handle);
			handle = IntPtr.Zero;
		}
	}

	[Register ("java/lang/Exception", DoNotGenerateAcw = true)]
	public partial class Exception
	{
		public Exception () { }
		public Exception (string message) : base (message) { }
		public Exception (string message, Throwable cause) : base (message, cause) { }
		protected Exception (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
	}

	[Register ("java/lang/RuntimeException", DoNotGenerateAcw = true)]
	public partial class RuntimeException
	{
		public RuntimeException () { }
		public RuntimeException (string message) : base (message) { }
		public RuntimeException (string message, Throwable cause) : base (message, cause) { }
		protected RuntimeException (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
	}

	[Register ("java/lang/ClassNotFoundException", DoNotGenerateAcw = true)]
	public partial class ClassNotFoundException : Exception
	{
		public ClassNotFoundException (string message) : base (message) { }
	}

	[Register ("java/lang/Enum", DoNotGenerateAcw = true)]
	public partial class Enum
	{
		protected Enum (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	/// <summary>A Java class; ManagedType is the C# type it stands for (an activity class to start, for instance).</summary>
	[Register ("java/lang/Class", DoNotGenerateAcw = true)]
	public partial class Class
	{
		Class (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public Type ManagedType { get; private set; }
		public string Name => ((string) JavaSide.Find (Handle).Value).Replace ('/', '.');
		public string SimpleName => Name.Substring (Math.Max (Name.LastIndexOf ('.'), Name.LastIndexOf ('$')) + 1);

		public static Class FromType (Type type)
		{
			var c = JavaSide.Peer<Class> (JavaSide.ClassRef (JavaSide.JniName (type)));
			if (c.ManagedType == null)
				c.ManagedType = type;
			return c;
		}

		public static Class ForName (string className)
		{
			// Only names that JavaSide maps to a managed type are found here. Java's Class.forName
			// can load any class on the class path.
			var type = JavaSide.TypeOf (className.Replace ('.', '/'));
			if (type == null)
				throw new ClassNotFoundException (className);
			return FromType (type);
		}

		public override string ToString () => (ManagedType != null && ManagedType.IsInterface ? "interface " : "class ") + Name;
	}

	public partial interface ICharSequence
	{
		string ToString ();
	}

	[Register ("java/lang/String", DoNotGenerateAcw = true)]
	public sealed partial class String
	{
		public String (string value) : base (JavaSide.NewString (value ?? ""), JniHandleOwnership.TransferLocalRef) { }
		String (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public override string ToString () => JavaSide.GetString (Handle);
	}

	public partial interface IRunnable
	{
		void Run ();
	}

	public partial class Runnable
	{
		readonly Action handler;

		public Runnable (Action handler) { this.handler = handler; }

		public void Run () => handler ();
	}
}
