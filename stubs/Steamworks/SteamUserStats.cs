// Stand-in for the storefront's achievements API (Steamworks SteamUserStats): only the members the parts
// call. The storefront is a service that is not rebuilt here: this records what it is asked and answers as
// a store that is not initialised (nothing is unlocked or stored, every call returns false).
using System.Collections.Generic;

namespace Steamworks
{
    public static class SteamUserStats
    {
        private static readonly List<string> calls = new List<string>();

        /// <summary>
        /// What the store was asked, in order: "SetAchievement NAME" or "StoreStats".
        /// </summary>
        public static IReadOnlyList<string> Calls => calls;

        public static bool SetAchievement(string pchName)
        {
            calls.Add("SetAchievement " + pchName);
            return false;
        }

        public static bool StoreStats()
        {
            calls.Add("StoreStats");
            return false;
        }
    }
}
