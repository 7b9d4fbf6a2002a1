// Stand-in for the Unity engine's UnityScript runtime: what the compiled UnityScript (Control.cs) calls.
using System;
using System.Collections.Generic;

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static bool ToBool(object value)
		{
			if (value == null) return false;
			if (value is bool) return (bool)value;
			return !(value is IConvertible) || value is string || Convert.ToDouble(value) != 0;
		}

		// numbers by value, the rest by Equals
		public static bool EqualityOperator(object lhs, object rhs)
		{
			if (lhs is IConvertible && rhs is IConvertible && !(lhs is string) && !(rhs is string))
				return Convert.ToDouble(lhs) == Convert.ToDouble(rhs);
			return Equals(lhs, rhs);
		}

		public static int UnboxInt32(object value) { return value == null ? 0 : Convert.ToInt32(value); }

		public static float UnboxSingle(object value) { return value == null ? 0 : Convert.ToSingle(value); }
	}
}

namespace UnityScript.Lang
{
	public class Array
	{
		List<object> items = new List<object>();

		// an index past the end reads null; writing past the end grows the array
		public object this[int index]
		{
			get { return index < items.Count ? items[index] : null; }
			set
			{
				while (items.Count <= index) items.Add(null);
				items[index] = value;
			}
		}
	}
}
