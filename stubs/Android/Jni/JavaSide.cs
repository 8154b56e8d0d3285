// Stand-in of the Java VM under Mono.Android: the handle table (handle -> Java object and its managed peer) and the registry of the "Java sides" (C# code playing the Java classes of bound libraries).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using Android.Runtime;

namespace Java.Interop
{
	/// <summary>Body of a Java method or field getter: self is null for statics; object arguments and results are handles (IntPtr).</summary>
	public delegate object JavaMethod (JavaInstance self, object[] args);

	/// <summary>Marks a class of the AndroidLibraries assembly whose public static Register() registers Java sides.</summary>
	[AttributeUsage (AttributeTargets.Class)]
	public sealed class JavaSideAttribute : Attribute { }

	/// <summary>One Java object: its class, its fields, the state its Java side keeps and its managed peer.</summary>
	public sealed class JavaInstance
	{
		readonly Dictionary<Type, object> state = new Dictionary<Type, object> ();
		internal readonly Dictionary<string, object> Fields = new Dictionary<string, object> ();
		internal readonly List<IJavaObject> peers = new List<IJavaObject> ();
		internal Type peerType;

		internal JavaInstance (IntPtr handle, string jniClass) { Handle = handle; JniClass = jniClass; }

		public IntPtr Handle { get; }
		public string JniClass { get; }
		/// <summary>The contents of a java.lang.String, an array or a class reference (its JNI name).</summary>
		public object Value { get; set; }
		/// <summary>The first managed peer, or null while none is bound (JavaCast may add peers of other types).</summary>
		public IJavaObject Peer {
			get {
				lock (peers)
					return peers.Count > 0 ? peers [0] : null;
			}
		}

		internal IJavaObject PeerOf (Type wanted)
		{
			lock (peers)
				return peers.FirstOrDefault (wanted.IsInstanceOfType);
		}

		public T State<T> () where T : class, new ()
		{
			lock (state) {
				if (!state.TryGetValue (typeof (T), out var s))
					state [typeof (T)] = s = new T ();
				return (T) s;
			}
		}
	}

	public static class JavaSide
	{
		static readonly object gate = new object ();
		static readonly Dictionary<IntPtr, JavaInstance> objects = new Dictionary<IntPtr, JavaInstance> ();
		static readonly Dictionary<string, JavaMethod> methods = new Dictionary<string, JavaMethod> ();
		static readonly Dictionary<string, object> statics = new Dictionary<string, object> ();
		static readonly Dictionary<string, IntPtr> classes = new Dictionary<string, IntPtr> ();
		static readonly Dictionary<IntPtr, (string Class, string Member)> methodIds = new Dictionary<IntPtr, (string, string)> ();
		static readonly Dictionary<string, Type> types = new Dictionary<string, Type> ();
		static readonly Dictionary<Type, bool> boundChains = new Dictionary<Type, bool> ();
		static readonly HashSet<Assembly> scanned = new HashSet<Assembly> ();
		static readonly System.Collections.Concurrent.ConcurrentDictionary<Type, string> jniNames = new System.Collections.Concurrent.ConcurrentDictionary<Type, string> ();
		static readonly object loadGate = new object ();
		static long last = 0x10000;
		static bool loading, loaded;

		/// <summary>Registers the Java code of member ("name.(sig)ret", a field "NAME.sig", a constructor "&lt;init&gt;(sig)V") of the JNI class.</summary>
		public static void Register (string jniClass, string member, JavaMethod body)
		{
			lock (gate)
				methods [jniClass + " " + member] = body;
		}

		/// <summary>Registers a Java enum: each constant is one Java object (its toString() is its name), read as a static field.</summary>
		public static void RegisterEnum (string jniClass, params string[] names)
		{
			foreach (var name in names) {
				var constant = NewObject (jniClass);
				constant.Value = name;
				Register (jniClass, name + ".L" + jniClass + ";", (self, args) => constant.Handle);
			}
		}

		/// <summary>The handle of a constant registered with RegisterEnum.</summary>
		public static IntPtr EnumConstant (string jniClass, string name) => (IntPtr) Invoke (jniClass, name + ".L" + jniClass + ";", null, Array.Empty<object> ());

		/// <summary>A new Java object of the class, with no managed peer yet.</summary>
		public static JavaInstance NewObject (string jniClass)
		{
			var o = new JavaInstance (new IntPtr (Interlocked.Add (ref last, 8)), jniClass);
			lock (gate)
				objects [o.Handle] = o;
			return o;
		}

		public static JavaInstance Find (IntPtr handle)
		{
			if (handle == IntPtr.Zero)
				return null;
			lock (gate)
				return objects.TryGetValue (handle, out var o) ? o : null;
		}

		/// <summary>The managed peer of a handle, made on first use (the JNI class's managed type, or T, or T's invoker).</summary>
		public static T Peer<T> (IntPtr handle) where T : class, IJavaObject => (T) GetPeer (handle, typeof (T));

		public static IntPtr NewString (string value)
		{
			if (value == null)
				return IntPtr.Zero;
			var o = NewObject ("java/lang/String");
			o.Value = value;
			return o.Handle;
		}

		public static string GetString (IntPtr handle)
		{
			var o = Find (handle);
			return o == null ? null : o.Value as string ?? (o.Peer as Java.Lang.ICharSequence)?.ToString ();
		}

		/// <summary>Java code calling a method on an object: the Java side of its class, else the managed peer's implementation
		/// (a managed class or interface implementation), reached through the Register connector as on a device.</summary>
		public static object Call (IntPtr target, string name, string signature, params object[] args)
		{
			var self = Find (target) ?? throw new NullPointerException ("call of " + name + " on a null object");
			var member = name + "." + signature;
			var m = Lookup (self.JniClass, member, null);
			if (m != null)
				return m (self, args);
			var peer = self.Peer;
			return peer != null && IsCallableWrapper (peer.GetType ()) ? CallManaged (peer, name, signature, target, args) : null;
		}

		public static IntPtr HandleOf (object value) => value is IJavaObject j ? j.Handle : value is string s ? NewString (s) : IntPtr.Zero;

		class NullPointerException : Java.Lang.RuntimeException
		{
			public NullPointerException (string message) : base (message) { }
		}

		// ----- used by the runtime stand-in -----

		internal static JavaMethod Lookup (string jniClass, string member, JavaInstance self)
		{
			EnsureLoaded ();
			lock (gate) {
				if (methods.TryGetValue (jniClass + " " + member, out var m))
					return m;
				if (self != null && methods.TryGetValue (self.JniClass + " " + member, out m))
					return m;
				return null;
			}
		}

		internal static object Invoke (string jniClass, string member, JavaInstance self, object[] args)
		{
			var m = Lookup (jniClass, member, self);
			return m?.Invoke (self, args);
		}

		internal static object GetField (string jniClass, string member, JavaInstance self)
		{
			var m = Lookup (jniClass, member, self);
			if (m != null)
				return m (self, Array.Empty<object> ());
			lock (gate) {
				if (self == null)
					return statics.TryGetValue (jniClass + " " + member, out var v) ? v : null;
				return self.Fields.TryGetValue (member, out var f) ? f : null;
			}
		}

		internal static void SetField (string jniClass, string member, JavaInstance self, object value)
		{
			lock (gate) {
				if (self == null)
					statics [jniClass + " " + member] = value;
				else
					self.Fields [member] = value;
			}
		}

		internal static IntPtr ClassRef (string jniClass)
		{
			lock (gate) {
				if (classes.TryGetValue (jniClass, out var h))
					return h;
			}
			var o = NewObject ("java/lang/Class");
			o.Value = jniClass;
			lock (gate)
				return classes.TryGetValue (jniClass, out var h) ? h : classes [jniClass] = o.Handle;
		}

		internal static IntPtr MethodId (string jniClass, string member)
		{
			var id = new IntPtr (Interlocked.Add (ref last, 8));
			lock (gate)
				methodIds [id] = (jniClass, member);
			return id;
		}

		internal static (string Class, string Member) MethodOf (IntPtr id)
		{
			lock (gate)
				return methodIds.TryGetValue (id, out var m) ? m : throw new ArgumentException ("unknown JNI method id");
		}

		/// <summary>Binds a managed peer to its Java object (a new one when handle is zero).</summary>
		internal static IntPtr Bind (IJavaObject peer, IntPtr handle)
		{
			var o = handle == IntPtr.Zero ? NewObject (JniName (peer.GetType ())) : Find (handle) ?? Adopt (handle, JniName (peer.GetType ()));
			lock (o.peers) {
				if (!o.peers.Contains (peer))
					o.peers.Add (peer);
				o.peerType ??= peer.GetType ();
			}
			return o.Handle;
		}

		static JavaInstance Adopt (IntPtr handle, string jniClass)
		{
			var o = new JavaInstance (handle, jniClass);
			lock (gate)
				return objects.TryGetValue (handle, out var have) ? have : objects [handle] = o;
		}

		internal static void Unbind (IJavaObject peer, IntPtr handle)
		{
			var o = Find (handle);
			if (o != null)
				lock (o.peers)
					o.peers.Remove (peer);
		}

		internal static object GetPeer (IntPtr handle, Type wanted)
		{
			if (handle == IntPtr.Zero)
				return null;
			var o = Find (handle) ?? throw new ArgumentException ("unknown JNI handle 0x" + handle.ToString ("x"));
			var peer = o.PeerOf (wanted);
			if (peer != null)
				return peer;
			var type = o.peerType != null && wanted.IsAssignableFrom (o.peerType) ? o.peerType : TypeOf (o.JniClass);
			if (type == null || !wanted.IsAssignableFrom (type))
				type = wanted;
			if (type.IsInterface || type.IsAbstract)
				type = type.Assembly.GetType (type.FullName + "Invoker") ?? throw new InvalidCastException ("no invoker for " + type.FullName);
			var made = (IJavaObject) Activator.CreateInstance (type, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null,
				new object[] { handle, JniHandleOwnership.DoNotTransfer }, null);
			return made;
		}

		/// <summary>The Java class of a managed type: its Register name, else the name of its callable wrapper.</summary>
		public static string JniName (Type type) => jniNames.GetOrAdd (type, NameOf);

		static string NameOf (Type type)
		{
			var r = type.GetCustomAttribute<RegisterAttribute> (false);
			if (r != null && !type.IsInterface)
				return r.Name;
			var outer = type;
			var name = type.Name;
			while (outer.DeclaringType != null) {
				outer = outer.DeclaringType;
				name = outer.Name + "_" + name;
			}
			return (outer.Namespace ?? "").ToLowerInvariant ().Replace ('.', '/') + "/" + name;
		}

		/// <summary>The managed type whose Java class has this JNI name (a bound type or a callable wrapper), or null.</summary>
		public static Type TypeOf (string jniName)
		{
			var all = AppDomain.CurrentDomain.GetAssemblies ();
			lock (gate) {
				if (all.Length != scanned.Count)
					foreach (var a in all)
						if (scanned.Add (a) && !a.IsDynamic)
							foreach (var x in TypesOf (a))
								if (x.IsClass && typeof (IJavaObject).IsAssignableFrom (x) && !x.Name.EndsWith ("Invoker", StringComparison.Ordinal) && !x.IsGenericTypeDefinition)
									types.TryAdd (JniName (x), x);
				return types.TryGetValue (jniName, out var t) ? t : null;
			}
		}

		static Type[] TypesOf (Assembly a)
		{
			var n = a.GetName ().Name;
			if (n.StartsWith ("System", StringComparison.Ordinal) || n.StartsWith ("Microsoft", StringComparison.Ordinal) || n == "netstandard" || n == "mscorlib")
				return Type.EmptyTypes;
			try {
				return a.GetTypes ();
			} catch (ReflectionTypeLoadException e) {
				return e.Types.Where (x => x != null).ToArray ();
			}
		}

		/// <summary>Whether the type is a bound Java type (no Java code of its own) up to java.lang.Object.</summary>
		internal static bool IsBound (Type type)
		{
			lock (gate) {
				if (boundChains.TryGetValue (type, out var b))
					return b;
			}
			var bound = false;
			for (var t = type; t != null && t != typeof (Java.Lang.Object) && t != typeof (Java.Lang.Throwable) && !bound; t = t.BaseType)
				bound = t.GetCustomAttribute<RegisterAttribute> (false)?.DoNotGenerateAcw == true;
			lock (gate)
				boundChains [type] = bound;
			return bound;
		}

		static bool IsCallableWrapper (Type type) => type.GetCustomAttribute<RegisterAttribute> (false)?.DoNotGenerateAcw != true;

		static object CallManaged (IJavaObject peer, string name, string signature, IntPtr target, object[] args)
		{
			foreach (var t in peer.GetType ().GetInterfaces ().Concat (Chain (peer.GetType ()))) {
				foreach (var m in t.GetMethods (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
					var r = m.GetCustomAttribute<RegisterAttribute> (false);
					if (r == null || r.Name != name || r.Signature != signature || string.IsNullOrEmpty (r.Connector))
						continue;
					var parts = r.Connector.Split (new[] { ':' }, 2);
					var owner = parts.Length > 1 ? Type.GetType (parts [1].Replace ('/', '+'), true) : m.DeclaringType;
					var getter = owner.GetMethod (parts [0], BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
					var d = (Delegate) getter.Invoke (null, null);
					var ps = d.Method.GetParameters ();
					var all = new object [ps.Length];
					all [0] = IntPtr.Zero;
					all [1] = target;
					for (int i = 2; i < ps.Length; i++)
						all [i] = Coerce (args [i - 2], ps [i].ParameterType);
					try {
						return d.DynamicInvoke (all);
					} catch (TargetInvocationException e) when (e.InnerException != null) {
						System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture (e.InnerException).Throw ();
						throw;
					}
				}
			}
			return null;
		}

		static IEnumerable<Type> Chain (Type t)
		{
			for (; t != null; t = t.BaseType)
				yield return t;
		}

		internal static object Coerce (object value, Type type)
		{
			if (type == typeof (IntPtr))
				return value is IntPtr p ? p : HandleOf (value);
			if (value == null)
				return type.IsValueType ? Activator.CreateInstance (type) : null;
			return type.IsInstanceOfType (value) ? value : Convert.ChangeType (value, type);
		}

		/// <summary>The argument values of a JNI signature, decoded from JValue/JniArgumentValue slots.</summary>
		internal static unsafe object[] Decode (string signature, JValue* args)
		{
			var list = new List<object> ();
			int i = signature.IndexOf ('(') + 1, n = 0;
			while (i > 0 && signature [i] != ')') {
				var c = signature [i];
				var a = args == null ? default : args [n++];
				if (c == 'L' || c == '[') {
					while (signature [i] == '[')
						i++;
					if (signature [i] == 'L')
						i = signature.IndexOf (';', i);
					list.Add (a.l);
				} else
					list.Add (c switch { 'Z' => a.z, 'B' => a.b, 'C' => a.c, 'S' => a.s, 'I' => a.i, 'J' => a.j, 'F' => a.f, 'D' => (object) a.d, _ => null });
				i++;
			}
			return list.ToArray ();
		}

		static void EnsureLoaded ()
		{
			if (Volatile.Read (ref loaded))
				return;
			lock (loadGate) {
				if (loading)
					return;
				loading = true;
				try {
					var libraries = Assembly.Load (new AssemblyName ("AndroidLibraries"));
					foreach (var t in libraries.GetTypes ().Where (t => t.GetCustomAttribute<JavaSideAttribute> () != null))
						t.GetMethod ("Register", BindingFlags.Static | BindingFlags.Public, null, Type.EmptyTypes, null)?.Invoke (null, null);
				} catch (System.IO.IOException) {
				} finally {
					Volatile.Write (ref loaded, true);
				}
			}
		}
	}
}
