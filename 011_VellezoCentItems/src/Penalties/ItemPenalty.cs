/*
 * Stores four penalty values edited in the Inspector and returns them unchanged through the
 * IItemPenalty properties.
 */
using UnityEngine;

namespace Vellezo.Cent.Items.Penalties
{
    [System.Serializable]
    public class ItemPenalty : IItemPenalty
    {
        [SerializeField] private int awareness;
        [SerializeField] private int coordination;
        [SerializeField] private int endurance;
        [SerializeField] private int quickness;

        public int Awareness => awareness;

        public int Coordination => coordination;

        public int Endurance => endurance;

        public int Quickness => quickness;

        /// <summary>
        /// A base penalty set is the standard itself, so its offset is fixed at zero and variants
        /// add their own offsets on top of it.
        /// </summary>
        public int DifferenceFromStandard => 0;
    }
}
