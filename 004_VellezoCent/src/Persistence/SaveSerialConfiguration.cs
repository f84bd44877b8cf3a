/*
 * Asset pairing the highest allowed save serial with the set of serials reserved for quick, battle
 * and rotating auto saves; the save handlers and NextSaveSerialGenerator read both through it.
 */
using Vellezo.Cent.Common.Utils;
using UnityEngine;

namespace Vellezo.Cent.Persistence
{
    /// <summary>
    /// Manages the ID that will serve to save the game
    /// </summary>
    public class SaveSerialConfiguration : ScriptableObject, ISaveSerialConfiguration
    {
        [SerializeField]
        private int maxSerial;

        [SerializeField]
        private RestrictedSaveSerialSet restrictedSerials;

        public int MaxSerial
        {
            get
            {
                return maxSerial;
            }
        }

        public IRestrictedSaveSerialSet RestrictedSerials
        {
            get
            {
                return restrictedSerials;
            }
        }

        private void OnValidate()
        {
        }
    }
}
