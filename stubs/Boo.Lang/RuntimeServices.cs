// Stand-in for the Boo runtime (Boo.Lang.Runtime): the dynamic "+" the compiled UnityScript code calls, joining its operands as text.
namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static string op_Addition(object lhs, string rhs) => string.Concat(lhs, rhs);
		public static string op_Addition(string lhs, object rhs) => string.Concat(lhs, rhs);
		public static string op_Addition(string lhs, string rhs) => string.Concat(lhs, rhs);
	}
}
