using System;
using System.Text;

namespace Vellezo.Cent.Common.Utils
{
    /// <summary>
    /// Base64 text format of the save files (UTF-8 text).
    /// </summary>
    public static class Encryption
    {
        public static string Base64Encode(string plainText)
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(plainText));
        }

        public static string Base64Decode(string base64Text)
        {
            return Encoding.UTF8.GetString(Convert.FromBase64String(base64Text));
        }
    }
}
