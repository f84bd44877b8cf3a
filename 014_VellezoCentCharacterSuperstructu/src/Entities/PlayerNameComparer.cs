/*
 * Treats two nomina as the same when their leading letters match, ignoring case, over maxLetters
 * letters or the shorter name's length if that is less.
 */
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Entities
{
    public class PlayerNameComparer : IPlayerNameComparer
    {
        private int maxLetters;


        public PlayerNameComparer(int maxLetters)
        {
            this.maxLetters = maxLetters;
        }


        public bool IsTheSameNomen(PlayerName playerName, string otherNomen)
        {
            // An empty nomen on either side never counts as a match.
            if (playerName.Nomen.Length == 0 || otherNomen.Length == 0)
            {
                Debug.LogWarning(string.Format("Player nomen length in same-nomen check is {0}", playerName.Nomen.Length));
                return false;
            }

            // With maxLetters 4, "Cornelius" and "Cornelianus" compare "Corn" and match, while
            // "Cor" against "Cornelius" compares 3 letters and also matches.
            int comparisonLength = maxLetters;
            if (playerName.Nomen.Length < comparisonLength)
            {
                comparisonLength = playerName.Nomen.Length;
            }
            if (otherNomen.Length < comparisonLength)
            {
                comparisonLength = otherNomen.Length;
            }

            return playerName.Nomen.Substring(0, comparisonLength).Equals(otherNomen.Substring(0, comparisonLength),
                System.StringComparison.OrdinalIgnoreCase);

        }
    }
}
