/*
 * Registers an empty package-to-type mapping with TypeManager and offers a lookup that turns a
 * Java type name into a managed Type, or null.
 */
using System;
using Android.Runtime;

namespace Java.Interop {
	internal class __TypeRegistrations {

		public static void RegisterPackages ()
		{
			TypeManager.RegisterPackages (new string [0], new Converter<string, Type> [] {
			});
		}

		static Type Lookup (string[] mappings, string javaType)
		{
			var className = TypeManager.LookupTypeMapping (mappings, javaType);
			if (className == null) {
				return null;
			}
	
			return Type.GetType (className);
		}
	}
}
