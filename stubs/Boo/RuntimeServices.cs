// Stand-in for the Boo runtime that UnityScript code converted to C# calls: the UnityScript "+"
// of a string and a value gives the joined string.
namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static string op_Addition(string lhs, object rhs) => lhs + rhs;
	}
}
