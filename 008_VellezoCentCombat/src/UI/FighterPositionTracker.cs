/*
 * Maps each character in combat to the list position of its placement, used as a display order.
 * Entries are added on load and removed when the character is knocked out. When combat finishes,
 * the remaining entries are cleared along with their KO subscriptions.
 */
using Vellezo.Cent.Characters;
using System.Collections.Generic;
using UnityEngine;

namespace Vellezo.Cent.Combat.UI
{
    public class FighterPositionTracker: IFinishCombatListener
    {
        private Dictionary<Character, int> positions = null;

        public FighterPositionTracker()
        {
            positions = new Dictionary<Character, int>();
        }

        public void AddFighterCharacter(Character character, int position)
        {
            positions.Add(character, position);
            character.Ko += Character_Ko;
        }

        public void CombatFinished()
        {
            foreach (Character character in positions.Keys)
            {
                character.Ko -= Character_Ko;
            }
            positions.Clear();
        }

        /// <summary>
        /// An unknown character logs an error and gets the default 0, the same value as a placement
        /// numbered 0. This includes a character already removed after a KO.
        /// </summary>
        public int GetPosition(Character character)
{
            try
            {
                return positions[character];
            }
            catch (KeyNotFoundException keyException)
            {
                Debug.LogError("Could not find fighter character for position: " + keyException.Message);
                return default;
            }
        }

        private void Character_Ko(object sender, Characters.CharacterKoEventArgs e)
        {
            // Unsubscribes first, so each character's KO is handled here only once.
            e.Defeated.Ko -= Character_Ko;
            if (!positions.Remove(e.Defeated))
            {
                Debug.LogError("Trying to remove a non-existing Character in positions dictionary");
            }
        }
    }
}
