// Stand-in of Java.Interop (JniPeerMembers and its method/field access, JniObjectReference, JniArgumentValue, JniType, ExportAttribute): each call goes to the Java side of the class in JavaSide.
using System;
using System.Runtime.InteropServices;
using Android.Runtime;

namespace Java.Interop
{
	public partial interface IJavaPeerable
	{
		JniObjectReference PeerReference { get; }
		JniPeerMembers JniPeerMembers { get; }
	}

	public struct JniObjectReference
	{
		public JniObjectReference (IntPtr handle) { Handle = handle; }
		public IntPtr Handle { get; }
		public bool IsValid => Handle != IntPtr.Zero;
	}

	[StructLayout (LayoutKind.Explicit)]
	public struct JniArgumentValue
	{
		[FieldOffset (0)] internal JValue v;

		public JniArgumentValue (bool value) { v = new JValue (value); }
		public JniArgumentValue (sbyte value) { v = new JValue (value); }
		public JniArgumentValue (char value) { v = new JValue (value); }
		public JniArgumentValue (short value) { v = new JValue (value); }
		public JniArgumentValue (int value) { v = new JValue (value); }
		public JniArgumentValue (long value) { v = new JValue (value); }
		public JniArgumentValue (float value) { v = new JValue (value); }
		public JniArgumentValue (double value) { v = new JValue (value); }
		public JniArgumentValue (IntPtr value) { v = new JValue (value); }
	}

	public sealed class JniType
	{
		internal JniType (string name) { Name = name; }
		public string Name { get; }
		public JniObjectReference PeerReference => new JniObjectReference (JavaSide.ClassRef (Name));
	}

	[AttributeUsage (AttributeTargets.Method | AttributeTargets.Constructor)]
	public sealed class ExportAttribute : Attribute
	{
		public ExportAttribute () { }
		public ExportAttribute (string name) { Name = name; }
		public string Name { get; }
	}

	public partial class JniPeerMembers
	{
		JniType type;

		public JniPeerMembers (string jniPeerTypeName, Type managedPeerType)
		{
			JniPeerTypeName = jniPeerTypeName;
			ManagedPeerType = managedPeerType;
			InstanceMethods = new JniInstanceMethods (this);
			StaticMethods = new JniStaticMethods (this);
			InstanceFields = new JniInstanceFields (this);
			StaticFields = new JniStaticFields (this);
		}

		public string JniPeerTypeName { get; }
		public Type ManagedPeerType { get; }
		public JniType JniPeerType => type ??= new JniType (JniPeerTypeName);
		public JniInstanceMethods InstanceMethods { get; }
		public JniStaticMethods StaticMethods { get; }
		public JniInstanceFields InstanceFields { get; }
		public JniStaticFields StaticFields { get; }

		static JavaInstance Self (IJavaPeerable self) =>
			JavaSide.Find (self.PeerReference.Handle) ?? throw new ObjectDisposedException (self.GetType ().FullName, "the peer has no Java object");

		static T As<T> (object value) => (T) JavaSide.Coerce (value, typeof (T));
		static JniObjectReference Ref (object value) => new JniObjectReference ((IntPtr) JavaSide.Coerce (value, typeof (IntPtr)));

		public sealed unsafe class JniInstanceMethods
		{
			readonly JniPeerMembers m;
			internal JniInstanceMethods (JniPeerMembers members) { m = members; }

			object Call (string member, IJavaPeerable self, JniArgumentValue* args) =>
				JavaSide.Invoke (m.JniPeerTypeName, member, Self (self), JavaSide.Decode (member, (JValue*) args));

			/// <summary>A new Java object of this class, or of the callable wrapper of a managed subclass.</summary>
			public JniObjectReference StartCreateInstance (string constructorSignature, Type declaringType, JniArgumentValue* parameters) =>
				new JniObjectReference (JavaSide.NewObject (declaringType == m.ManagedPeerType ? m.JniPeerTypeName : JavaSide.JniName (declaringType)).Handle);

			/// <summary>Runs the Java constructor; a view constructed with a Context keeps it.</summary>
			public void FinishCreateInstance (string constructorSignature, IJavaPeerable self, JniArgumentValue* parameters)
			{
				// Here the Java object already exists before this call, and this call alone runs
				// its constructor: StartCreateInstance ignores the signature and parameters and
				// only creates the object. In Java.Interop, StartCreateInstance can itself run the
				// constructor with them.
				var args = JavaSide.Decode (constructorSignature, (JValue*) parameters);
				// Setting the view's Context from the first constructor argument happens only in
				// this stub. Java.Interop's FinishCreateInstance only runs the Java constructor
				// and does not touch the managed view.
				if (self is Android.Views.View view && constructorSignature.StartsWith ("(Landroid/content/Context;", StringComparison.Ordinal))
					view.Context = JavaSide.Peer<Android.Content.Context> ((IntPtr) args [0]);
				JavaSide.Invoke (m.JniPeerTypeName, "<init>" + constructorSignature, Self (self), args);
			}

			public void InvokeVirtualVoidMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Call (encodedMember, self, parameters);
			public bool InvokeVirtualBooleanMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => As<bool> (Call (encodedMember, self, parameters));
			public int InvokeVirtualInt32Method (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => As<int> (Call (encodedMember, self, parameters));
			public long InvokeVirtualInt64Method (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => As<long> (Call (encodedMember, self, parameters));
			public float InvokeVirtualSingleMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => As<float> (Call (encodedMember, self, parameters));
			public JniObjectReference InvokeVirtualObjectMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Ref (Call (encodedMember, self, parameters));
			public void InvokeNonvirtualVoidMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Call (encodedMember, self, parameters);
			public void InvokeAbstractVoidMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Call (encodedMember, self, parameters);
			public bool InvokeAbstractBooleanMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => As<bool> (Call (encodedMember, self, parameters));
			public int InvokeAbstractInt32Method (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => As<int> (Call (encodedMember, self, parameters));
			public JniObjectReference InvokeAbstractObjectMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Ref (Call (encodedMember, self, parameters));
		}

		public sealed unsafe class JniStaticMethods
		{
			readonly JniPeerMembers m;
			internal JniStaticMethods (JniPeerMembers members) { m = members; }

			object Call (string member, JniArgumentValue* args) => JavaSide.Invoke (m.JniPeerTypeName, member, null, JavaSide.Decode (member, (JValue*) args));

			public void InvokeVoidMethod (string encodedMember, JniArgumentValue* parameters) => Call (encodedMember, parameters);
			public bool InvokeBooleanMethod (string encodedMember, JniArgumentValue* parameters) => As<bool> (Call (encodedMember, parameters));
			public long InvokeInt64Method (string encodedMember, JniArgumentValue* parameters) => As<long> (Call (encodedMember, parameters));
			public JniObjectReference InvokeObjectMethod (string encodedMember, JniArgumentValue* parameters) => Ref (Call (encodedMember, parameters));
		}

		/// <summary>Fields live in the Java object unless a Java side computes them.</summary>
		public sealed class JniInstanceFields
		{
			readonly JniPeerMembers m;
			internal JniInstanceFields (JniPeerMembers members) { m = members; }

			public JniObjectReference GetObjectValue (string encodedMember, IJavaPeerable self) => Ref (JavaSide.GetField (m.JniPeerTypeName, encodedMember, Self (self)));
			public void SetValue (string encodedMember, IJavaPeerable self, JniObjectReference value) => JavaSide.SetField (m.JniPeerTypeName, encodedMember, Self (self), value.Handle);
		}

		public sealed class JniStaticFields
		{
			readonly JniPeerMembers m;
			internal JniStaticFields (JniPeerMembers members) { m = members; }

			public JniObjectReference GetObjectValue (string encodedMember) => Ref (JavaSide.GetField (m.JniPeerTypeName, encodedMember, null));
			public bool GetBooleanValue (string encodedMember) => As<bool> (JavaSide.GetField (m.JniPeerTypeName, encodedMember, null));
			public void SetValue (string encodedMember, bool value) => JavaSide.SetField (m.JniPeerTypeName, encodedMember, null, value);
		}
	}
}
