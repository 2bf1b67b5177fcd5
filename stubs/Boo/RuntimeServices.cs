// Stand-in of the Boo runtime (Boo.Lang), which no registry serves: the three helpers that the
// converted scripts in src/ call.
using System;

namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        /// <summary>The value itself when it is of the type, else a conversion, else an InvalidCastException.</summary>
        public static object Coerce(object value, Type toType)
        {
            if (value == null || toType.IsInstanceOfType(value)) return value;
            if (value is IConvertible && typeof(IConvertible).IsAssignableFrom(toType)) return Convert.ChangeType(value, toType);
            throw new InvalidCastException("Cannot coerce " + value.GetType() + " to " + toType);
        }

        /// <summary>A string and a value joined, as UnityScript's + does.</summary>
        public static string op_Addition(string left, object right)
        {
            return left + right;
        }

        public static int UnboxInt32(object value)
        {
            return Convert.ToInt32(value);
        }
    }
}
