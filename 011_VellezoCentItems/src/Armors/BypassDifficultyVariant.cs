using System;
using UnityEngine;

namespace Vellezo.Cent.Items.Armors
{
    [Serializable]
    public class BypassDifficultyVariant : IBypassDifficulty
    {
        [SerializeField] private int diffHead;
        [SerializeField] private int diffNeck;
        [SerializeField] private int diffTorso;
        [SerializeField] private int diffArm;
        [SerializeField] private int diffGroin;
        [SerializeField] private int diffLeg;
        /// <summary>
        /// Not serialized; null until InitParent runs, and every property below dereferences it.
        /// </summary>
        [NonSerialized] private IBypassDifficulty parent;

        /// <inheritdoc/>
        public int Arm => parent.Arm + diffArm;
        /// <inheritdoc/>
        public int Groin => parent.Groin + diffGroin;

        /// <inheritdoc/>
        public int Head => parent.Head + diffHead;

        /// <inheritdoc/>
        public int Leg => parent.Leg + diffLeg;

        /// <inheritdoc/>
        public int Neck => parent.Neck + diffNeck;

        /// <inheritdoc/>
        public int Torso => parent.Torso + diffTorso;

        /// <inheritdoc/>
        public int DifferenceFromStandard => 
            diffArm + diffGroin + diffHead + 
            diffLeg + diffNeck + diffTorso +
            parent.DifferenceFromStandard;

        /// <summary>
        /// Sets the parent reference. This must happen before anything that could access
        /// the DifferenceFromStandard or Cover fields for this object.
        /// It's required because this data structure does not hold a reference
        /// to its parent like it'd be typical for a variant. Instead,
        /// it has to be initialized with a reference to its parent
        /// using this method.
        /// </summary>
        /// <param name="parent"></param>
        public void InitParent(IBypassDifficulty parent)
        {
            // Chains can nest: a parent that is itself a variant adds its own offsets through its
            // DifferenceFromStandard.
            this.parent = parent;
        }
    }
}
