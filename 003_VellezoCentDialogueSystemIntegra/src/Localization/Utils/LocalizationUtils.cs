/*
 * Fills placeholders written as [{name}] by replacing every occurrence with the value. The int
 * overload formats the number with ToString, so "Hi [{n}]" with n = 3 becomes "Hi 3".
 */
using System;

namespace Vellezo.Cent.DialogueSystemIntegration.Localization.Utils
{
    internal static class LocalizationUtils
    {
        private static readonly string openDelimiter = "[{";
        private static readonly string closeDelimiter = "}]";

        internal static string SetParam(string text, string paramName, string value)
        {
            return text.Replace(openDelimiter + paramName + closeDelimiter, value);
        }

        internal static string SetParam(string text, string paramName, int value)
        {
            return SetParam(text, paramName, value.ToString());
        }
    }
}
