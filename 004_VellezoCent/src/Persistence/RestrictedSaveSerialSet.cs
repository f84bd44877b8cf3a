/*
 * Asset listing the save serials reserved for automatic use: one for quicksave, one for the battle
 * auto save and an array for rotating auto saves. It also holds LowestNonRestricted, from which
 * NextSaveSerialGenerator hands out other serials.
 */
using Vellezo.Cent.Common.Utils;
using UnityEngine;

namespace Vellezo.Cent.Persistence
{
    public class RestrictedSaveSerialSet : ScriptableObject, IRestrictedSaveSerialSet
    {
        [SerializeField]
        private int quicksave;

        [SerializeField]
        private int[] autoSave;

        [SerializeField]
        private int battleAutoSave;

        [SerializeField]
        private int lowestNonRestricted;

        public int Quicksave
        {
            get
            {
                return quicksave;
            }
        }

        public int BattleAutoSave
        {
            get
            {
                return battleAutoSave;
            }
        }

        public int AutoSaveSlots
        {
            get
            {
                return autoSave.Length;
            }
        }

        public int LowestNonRestricted
        {
            get
            {
                return lowestNonRestricted;
            }
        }

        /// <summary>
        /// Indexes past the end wrap around, so with three slots, index 5 gives slot 2. At least
        /// one slot is needed, because an empty array makes the modulo divide by zero.
        /// </summary>
        public int AutoSaveByIndex(int index)
        {
            if (index > autoSave.Length - 1)
            {
                index = index % autoSave.Length;
            }
            return autoSave[index];
        }

        private void OnValidate()
        {
        }
    }
}
