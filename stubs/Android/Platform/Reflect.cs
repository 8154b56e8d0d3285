// Stand-in of java.lang.reflect.Field over .NET reflection: a class's declared fields are the managed peer type's fields.
using System.Reflection;

namespace Java.Lang
{
	public partial class Class
	{
		/// <summary>Throws NoSuchFieldException when the managed type declares no field of that name.</summary>
		public Java.Lang.Reflect.Field GetDeclaredField(string name)
		{
			var field = ManagedType?.GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly);
			if (field == null)
				throw new NoSuchFieldException(name);
			return new Java.Lang.Reflect.Field(field);
		}
	}

	public partial class NoSuchFieldException : ReflectiveOperationException
	{
		public NoSuchFieldException(string name) : base(name)
		{
		}
	}

	public partial class ReflectiveOperationException : Exception
	{
		public ReflectiveOperationException(string message) : base(message)
		{
		}
	}
}

namespace Java.Lang.Reflect
{
	public sealed partial class Field : Java.Lang.Object
	{
		readonly FieldInfo field;

		internal Field(FieldInfo field)
		{
			this.field = field;
		}

		public bool Accessible { get; set; }

		/// <summary>The field's value on obj; a private field needs Accessible first (IllegalAccessException).</summary>
		public Java.Lang.Object Get(Java.Lang.Object obj)
		{
			if (!Accessible && !field.IsPublic)
				throw new IllegalAccessException(field.Name);
			return field.GetValue(field.IsStatic ? null : obj) as Java.Lang.Object;
		}
	}
}

namespace Java.Lang
{
	public partial class IllegalAccessException : ReflectiveOperationException
	{
		public IllegalAccessException(string message) : base(message)
		{
		}
	}
}
