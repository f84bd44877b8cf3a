/*
 * Converts Lua doubles to .NET numbers. IntegerValue and LongValue round half to even (2.5 gives
 * 2) and throw on overflow, while FloatValue only casts.
 */
using System;

namespace Vellezo.Cent.DialogueSystemIntegration.LuaExtensions.Utils
{
    internal static class LuaUtils
    {
        public static int IntegerValue(this double val)
        {
            return Convert.ToInt32(val);
        }

        public static long LongValue(this double val)
        {
            return Convert.ToInt64(val);
        }

        public static float FloatValue(double val)
        {
            return (float)val;
        }
    }
}
