// Stand-in for Boo.Lang, the UnityScript runtime that scoreboard.cs calls (not served by NuGet):
// string concatenation and type coercion, as Runtime.RuntimeServices.
using System;
using System.Globalization;

namespace Boo.Lang {
	public static class Runtime {
		public static class RuntimeServices {
			public static string op_Addition(string left, object right) {
				return left + Convert.ToString(right, CultureInfo.InvariantCulture);
			}

			public static object Coerce(object value, Type toType) {
				return Convert.ChangeType(value, toType, CultureInfo.InvariantCulture);
			}
		}
	}
}
