/*
 * Registers a lookup that maps Java class names under net/bravaren/android to managed types,
 * building its mapping table on the first lookup. The lookup returns null for any name not found
 * in the table.
 */
using System;
using Android.Runtime;

namespace Java.Interop {
	internal class __TypeRegistrations {
		static string[] package_net_bravaren_android_mappings;

		public static void RegisterPackages ()
		{
			// Only Java names under net/bravaren/android reach the lookup below.
			TypeManager.RegisterPackages (new []{"net/bravaren/android"}, new Converter<string, Type> [] {lookup_net_bravaren_android_package});
		}

		/// <summary>
		/// Returns null when mappings has no entry for javaType, or when Type.GetType cannot load
		/// the managed name it finds.
		/// </summary>
		static Type Lookup (string[] mappings, string javaType)
		{
			string t = TypeManager.LookupTypeMapping (mappings, javaType);
			if (t == null)
				return null;
			return Type.GetType (t);
		}


		static Type lookup_net_bravaren_android_package (string klass)
		{
			// Each entry has the form javaName:managedName, and the array is built only once, on
			// the first lookup.
			if (package_net_bravaren_android_mappings == null)
				package_net_bravaren_android_mappings = new string[] {"net/bravaren/android/BravarenAdNativeVideo$VideoClickOption:Net.Bravaren.Android.BravarenAdNativeVideoVideoClickOption"};
			return Lookup (package_net_bravaren_android_mappings, klass);
		}
	}
}
