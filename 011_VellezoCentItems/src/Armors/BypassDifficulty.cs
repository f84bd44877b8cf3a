/*
 * Stores six serialized bypass difficulty values, one per body region, and exposes them read-only
 * through IBypassDifficulty. BypassDifficultyVariant can take an instance like this as its parent
 * and add its own differences on top.
 */
using System;
using UnityEngine;

namespace Vellezo.Cent.Items.Armors
{
    [Serializable]
    public class BypassDifficulty : IBypassDifficulty
    {
        [SerializeField] private int head;
        [SerializeField] private int neck;
        [SerializeField] private int torso;
        [SerializeField] private int arm;
        [SerializeField] private int groin;
        [SerializeField] private int leg;

        public int Head => head;

        public int Neck => neck;

        public int Torso => torso;

        public int Arm => arm;

        public int Groin => groin;

        public int Leg => leg;

        /// <summary>
        /// This is always 0, so when this set is a variant's parent, the variant's
        /// DifferenceFromStandard equals its own summed differences.
        /// </summary>
        public int DifferenceFromStandard => 0;
    }
}
