/*
 * Builds and parses the version header: the application version prefixed with the header marker.
 */
using UnityEngine;

namespace Vellezo.Cent.Common.Persistence.Serialization
{
    public static class VersionReadWriter
    {
        private const string versionHeader = "ver=";

        public static string ComposeFullVersionString()
        {
            return versionHeader + Application.version;
        }

        public static string ReadVersionNumber(string fullVersionHeader)
        {
            if (!fullVersionHeader.Contains(versionHeader))
            {
                return string.Empty;
            }
            // Replace removes every occurrence of the marker, so "ver=" followed by a version
            // gives back just the version; input without the marker gives an empty string.
            return fullVersionHeader.Replace(versionHeader, string.Empty);
        }
    }
}
