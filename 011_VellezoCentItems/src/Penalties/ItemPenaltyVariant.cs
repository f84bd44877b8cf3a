/*
 * Derives penalties from a parent IItemPenalty plus four serialized per-stat offsets. The parent
 * is not serialized, so InitParent must run before any property is read, or each read throws on a
 * null parent.
 */
using System;

using UnityEngine;

namespace Vellezo.Cent.Items.Penalties
{
    [System.Serializable]
    public class ItemPenaltyVariant: IItemPenalty
    {
        [SerializeField] private int diffAwareness;
        [SerializeField] private int diffCoordination;
        [SerializeField] private int diffEndurance;
        [SerializeField] private int diffQuickness;

        [NonSerialized] private IItemPenalty parent;

        public int Awareness => parent.Awareness + diffAwareness;

        public int Coordination => parent.Coordination + diffCoordination;

        public int Endurance => parent.Endurance + diffEndurance;

        public int Quickness => parent.Quickness + diffQuickness;

        /// <summary>
        /// Adds this variant's offsets to the parent's offset, so chained variants accumulate; a
        /// base (0) with diffs +1, -2, 0 and +3 gives 2.
        /// </summary>
        public int DifferenceFromStandard => diffAwareness + diffCoordination + diffEndurance + diffQuickness + parent.DifferenceFromStandard;

        public void InitParent(IItemPenalty parent)
        {
            this.parent = parent;
        }
    }
}
