// Stand-in for the Boo runtime (Boo.Lang), which UnityScript compiled to C# calls and NuGet does not serve.
// Only the members the scripts call.
using System;

namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        /// <summary>UnityScript's ==: boxed numbers compare by value, whatever their type.</summary>
        public static bool EqualityOperator(object lhs, object rhs)
        {
            if (lhs is IConvertible a && rhs is IConvertible b && !(lhs is string) && !(rhs is string))
                return a.ToDouble(null) == b.ToDouble(null);
            return Equals(lhs, rhs);
        }

        public static int UnboxInt32(object value)
        {
            return Convert.ToInt32(value);
        }
    }
}
