/*
 * String helpers that append one space to a builder and upper-case the first character of a
 * string.
 */
using System.Text;
using System;

namespace Vellezo.Cent.Common.Utils
{
    public static class TextComposer
    {
        public static void AddSpace(StringBuilder sb)
        {
            sb.Append(' ');
        }

        public static string FirstCharToUpper(string str)
        {
            // Null and empty strings are returned unchanged.
            if (String.IsNullOrEmpty(str))
            {
                return str;
            }
            else if (str.Length > 1)
            {
                // char.ToUpper uses the current culture; the rest of the string is kept as is.
                return char.ToUpper(str[0]) + str.Substring(1, str.Length - 1);
            }
            else
            {
                return str.ToUpper();
            }
        }
    }
}
