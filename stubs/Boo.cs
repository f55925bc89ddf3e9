// Stand-in for the Boo and UnityScript runtime pieces the decompiled scripts call (Boo.Lang is not
// served on NuGet): dynamic equality, string joining, coercion and enumeration.
using System;
using System.Collections;
using System.Globalization;

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		/// <summary>Engine objects compare as the engine does (a destroyed one equals null).</summary>
		public static bool EqualityOperator(object a, object b)
		{
			if (a is UnityEngine.Object || b is UnityEngine.Object)
			{
				return (UnityEngine.Object)a == (UnityEngine.Object)b;
			}
			return Equals(a, b);
		}

		public static string op_Addition(string a, object b) => a + Text(b);

		public static string op_Addition(string a, string b) => a + b;

		public static string op_Addition(float a, object b) => Text(a) + Text(b);

		static string Text(object o) => Convert.ToString(o, CultureInfo.InvariantCulture);

		public static object Coerce(object value, Type type)
		{
			if (value == null || type.IsInstanceOfType(value))
			{
				return value;
			}
			return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
		}
	}
}

namespace UnityScript.Lang
{
	public static class UnityRuntimeServices
	{
		public static IEnumerator GetEnumerator(object o) => ((IEnumerable)o).GetEnumerator();

		/// <summary>Writes a changed value type back into the enumerated collection; engine objects
		/// are references, so there is nothing to write.</summary>
		public static void Update(IEnumerator e, object value)
		{
		}
	}
}
