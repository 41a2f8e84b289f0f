// Stand-in for Boo's runtime (Boo.Lang.Runtime), which no registry serves: only the two calls
// that this game's converted UnityScript makes.
using System;

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static bool EqualityOperator(object lhs, object rhs)
		{
			return Equals(lhs, rhs);
		}

		public static object Coerce(object value, Type toType)
		{
			return Convert.ChangeType(value, toType);
		}
	}
}
