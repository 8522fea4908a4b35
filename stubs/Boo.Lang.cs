// Stand-in for Boo's runtime: only the equality that the converted scripts call.
namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        // Boo's == on two boxed values: equal when their values are.
        public static bool EqualityOperator(object lhs, object rhs) => Equals(lhs, rhs);
    }
}
