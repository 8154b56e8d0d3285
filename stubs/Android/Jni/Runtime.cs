// Stand-in of Mono.Android's Android.Runtime (JNIEnv, JValue, RegisterAttribute, XAPeerMembers, TypeManager, JavaCast, Java collections and streams): handles are object identities in JavaSide, so references are not counted.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using Java.Interop;

namespace Android.Runtime
{
	public partial interface IJavaObject
	{
		IntPtr Handle { get; }
	}

	public enum JniHandleOwnership { DoNotTransfer = 0, TransferLocalRef = 1, TransferGlobalRef = 2 }

	[AttributeUsage (AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Constructor | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Struct)]
	public sealed class RegisterAttribute : Attribute
	{
		public RegisterAttribute (string name) { Name = name; }
		public RegisterAttribute (string name, string signature, string connector) { Name = name; Signature = signature; Connector = connector; }
		public string Name { get; }
		public string Signature { get; set; }
		public string Connector { get; set; }
		public bool DoNotGenerateAcw { get; set; }
		public int ApiSince { get; set; }
	}

	[AttributeUsage (AttributeTargets.Parameter | AttributeTargets.ReturnValue)]
	public sealed class GeneratedEnumAttribute : Attribute { }

	[StructLayout (LayoutKind.Explicit)]
	public struct JValue
	{
		[FieldOffset (0)] internal bool z;
		[FieldOffset (0)] internal sbyte b;
		[FieldOffset (0)] internal char c;
		[FieldOffset (0)] internal short s;
		[FieldOffset (0)] internal int i;
		[FieldOffset (0)] internal long j;
		[FieldOffset (0)] internal float f;
		[FieldOffset (0)] internal double d;
		[FieldOffset (0)] internal IntPtr l;

		public JValue (bool value) : this () { z = value; }
		public JValue (sbyte value) : this () { b = value; }
		public JValue (char value) : this () { c = value; }
		public JValue (short value) : this () { s = value; }
		public JValue (int value) : this () { i = value; }
		public JValue (long value) : this () { j = value; }
		public JValue (float value) : this () { f = value; }
		public JValue (double value) : this () { d = value; }
		public JValue (IntPtr value) : this () { l = value; }
		public JValue (IJavaObject value) : this () { l = value == null ? IntPtr.Zero : value.Handle; }
	}

	public class XAPeerMembers : JniPeerMembers
	{
		public XAPeerMembers (string jniPeerTypeName, Type managedPeerType) : base (jniPeerTypeName, managedPeerType) { }
		public XAPeerMembers (string jniPeerTypeName, Type managedPeerType, bool isInterface) : base (jniPeerTypeName, managedPeerType) { }
	}

	public static class JNINativeWrapper
	{
		/// <summary>There is no native frame to guard here: the delegate is called as it is.</summary>
		public static Delegate CreateDelegate (Delegate dlg) => dlg ?? throw new ArgumentNullException (nameof (dlg));
	}

	public static class Extensions
	{
		/// <summary>The peer of the same Java object as TResult (an invoker when the peer is of another type).</summary>
		public static TResult JavaCast<TResult> (this IJavaObject instance) where TResult : class, IJavaObject =>
			instance == null ? null : instance as TResult ?? JavaSide.Peer<TResult> (instance.Handle);
	}

	public static class TypeManager
	{
		static readonly List<(string[] Packages, Converter<string, Type>[] Lookups)> packages = new List<(string[], Converter<string, Type>[])> ();

		public static void RegisterPackages (string[] packages, Converter<string, Type>[] lookups)
		{
			lock (TypeManager.packages)
				TypeManager.packages.Add ((packages, lookups));
		}

		/// <summary>mappings holds "javaType:ManagedType, Assembly" entries.</summary>
		public static string LookupTypeMapping (string[] mappings, string javaType)
		{
			foreach (var m in mappings)
				if (m.Length > javaType.Length && m [javaType.Length] == ':' && m.StartsWith (javaType, StringComparison.Ordinal))
					return m.Substring (javaType.Length + 1);
			return null;
		}
	}

	public static unsafe class JNIEnv
	{
		static JavaInstance Target (IntPtr handle) => JavaSide.Find (handle) ?? throw new ArgumentException ("unknown JNI handle");

		static object Call (IntPtr handle, IntPtr method, JValue* args)
		{
			var (cls, member) = JavaSide.MethodOf (method);
			return JavaSide.Invoke (cls, member, Target (handle), JavaSide.Decode (member, args));
		}

		static T As<T> (object value) => (T) JavaSide.Coerce (value, typeof (T));

		public static IntPtr FindClass (string className) => JavaSide.ClassRef (className.Replace ('.', '/'));
		public static IntPtr GetObjectClass (IntPtr jobject) => JavaSide.ClassRef (Target (jobject).JniClass);
		public static string GetClassNameFromInstance (IntPtr jobject) => Target (jobject).JniClass.Replace ('/', '.');
		public static IntPtr GetMethodID (IntPtr kls, string name, string signature) => JavaSide.MethodId ((string) Target (kls).Value, name + "." + signature);

		/// <summary>True unless both classes are known managed types that are not related.</summary>
		public static bool IsInstanceOf (IntPtr obj, IntPtr clazz)
		{
			var o = JavaSide.Find (obj);
			if (o == null)
				return false;
			var name = (string) Target (clazz).Value;
			var want = JavaSide.TypeOf (name);
			var have = o.Peer?.GetType () ?? JavaSide.TypeOf (o.JniClass);
			// Unlike JNI, whose IsInstanceOf follows the real Java class hierarchy, an unknown
			// class on either side counts as a match.
			return o.JniClass == name || want == null || have == null || want.IsAssignableFrom (have);
		}

		/// <summary>
		/// References are not counted here, so this returns the same handle and the two Delete
		/// calls do nothing; in Mono.Android, NewGlobalRef makes a new global reference that
		/// DeleteGlobalRef must free.
		/// </summary>
		public static IntPtr NewGlobalRef (IntPtr jobject) => jobject;
		public static void DeleteGlobalRef (IntPtr jobject) { }
		public static void DeleteLocalRef (IntPtr jobject) { }

		/// <summary>
		/// The transfer argument is ignored, whereas Mono.Android deletes the reference passed with
		/// TransferLocalRef or TransferGlobalRef.
		/// </summary>
		public static string GetString (IntPtr value, JniHandleOwnership transfer) => JavaSide.GetString (value);
		public static IntPtr NewString (string text) => JavaSide.NewString (text);
		public static IntPtr ToLocalJniHandle (IJavaObject value) => value == null ? IntPtr.Zero : value.Handle;

		public static void CallVoidMethod (IntPtr jobject, IntPtr jmethod) => Call (jobject, jmethod, null);
		public static void CallVoidMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) => Call (jobject, jmethod, parms);
		/// <summary>
		/// A method with no Java side registered gives null from Call, which As turns into false, 0
		/// or IntPtr.Zero; on a device, the Java method itself would run.
		/// </summary>
		public static bool CallBooleanMethod (IntPtr jobject, IntPtr jmethod) => As<bool> (Call (jobject, jmethod, null));
		public static bool CallBooleanMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) => As<bool> (Call (jobject, jmethod, parms));
		public static int CallIntMethod (IntPtr jobject, IntPtr jmethod) => As<int> (Call (jobject, jmethod, null));
		public static int CallIntMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) => As<int> (Call (jobject, jmethod, parms));
		public static IntPtr CallObjectMethod (IntPtr jobject, IntPtr jmethod) => As<IntPtr> (Call (jobject, jmethod, null));
		public static IntPtr CallObjectMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) => As<IntPtr> (Call (jobject, jmethod, parms));

		public static IntPtr StartCreateInstance (string jniClassName, string signature, params JValue[] parms) => JavaSide.NewObject (jniClassName).Handle;

		public static void FinishCreateInstance (IntPtr instance, string signature, params JValue[] parms)
		{
			var o = Target (instance);
			fixed (JValue* p = parms)
				JavaSide.Invoke (o.JniClass, "<init>" + signature, o, JavaSide.Decode (signature, parms.Length == 0 ? null : p));
		}

		/// <summary>A Java array is a copy of the managed one.</summary>
		public static IntPtr NewArray<T> (T[] array)
		{
			if (array == null)
				return IntPtr.Zero;
			// The class name is "[" plus the managed type name, for example "[Int32" for int[],
			// not a JNI array name such as "[I" as on a device.
			var o = JavaSide.NewObject ("[" + typeof (T).Name);
			o.Value = array.Clone ();
			return o.Handle;
		}

		public static Array GetArray (IntPtr array_ptr, JniHandleOwnership transfer, Type element_type) => (Array) (JavaSide.Find (array_ptr)?.Value as Array)?.Clone ();

		public static void CopyArray<T> (IntPtr src, T[] dest) => ((Array) Target (src).Value).CopyTo (dest, 0);
		public static void CopyArray<T> (T[] src, IntPtr dest) => src.CopyTo ((Array) Target (dest).Value, 0);
	}

	public static class JavaArray<T>
	{
		public static IList<T> FromJniHandle (IntPtr handle, JniHandleOwnership transfer) => (IList<T>) (JavaSide.Find (handle)?.Value as T[])?.Clone ();
	}

	public static class JavaList
	{
		public static IList FromJniHandle (IntPtr handle, JniHandleOwnership transfer) => JavaSide.Find (handle)?.Value as IList;

		public static IntPtr ToLocalJniHandle (IList items)
		{
			if (items == null)
				return IntPtr.Zero;
			var o = JavaSide.NewObject ("java/util/ArrayList");
			o.Value = new ArrayList (items);
			return o.Handle;
		}
	}

	public static class JavaList<T>
	{
		public static IList<T> FromJniHandle (IntPtr handle, JniHandleOwnership transfer) => JavaSide.Find (handle)?.Value as IList<T>;

		public static IntPtr ToLocalJniHandle (IList<T> items)
		{
			if (items == null)
				return IntPtr.Zero;
			var o = JavaSide.NewObject ("java/util/ArrayList");
			o.Value = new List<T> (items);
			return o.Handle;
		}
	}

	public static class JavaDictionary<K, V>
	{
		public static IDictionary<K, V> FromJniHandle (IntPtr handle, JniHandleOwnership transfer) => JavaSide.Find (handle)?.Value as IDictionary<K, V>;

		public static IntPtr ToLocalJniHandle (IDictionary<K, V> dictionary)
		{
			if (dictionary == null)
				return IntPtr.Zero;
			var o = JavaSide.NewObject ("java/util/HashMap");
			o.Value = new Dictionary<K, V> (dictionary);
			return o.Handle;
		}
	}

	public static class OutputStreamInvoker
	{
		/// <summary>
		/// Only a stream stored by OutputStreamAdapter comes back here; Mono.Android wraps any Java
		/// OutputStream in an invoker stream.
		/// </summary>
		public static Stream FromJniHandle (IntPtr handle, JniHandleOwnership transfer) => JavaSide.Find (handle)?.Value as Stream;
	}

	public static class OutputStreamAdapter
	{
		public static IntPtr ToLocalJniHandle (Stream stream)
		{
			if (stream == null)
				return IntPtr.Zero;
			var o = JavaSide.NewObject ("java/io/OutputStream");
			o.Value = stream;
			return o.Handle;
		}
	}
}

namespace Android.Runtime
{
	/// <summary>Library resource ids are the app's own numbers here (one Resource table), so there is nothing to update.</summary>
	public static class ResourceIdManager
	{
		public static void UpdateIdValues() { }
	}
}
