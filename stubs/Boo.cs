// Stand-in for the Boo runtime (Boo.Lang), not the runtime: the one call that specialTimer makes.
namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        public static string op_Addition(object lhs, string rhs) => lhs + rhs;
        public static string op_Addition(string lhs, object rhs) => lhs + rhs;
        public static string op_Addition(string lhs, string rhs) => lhs + rhs;
    }
}
