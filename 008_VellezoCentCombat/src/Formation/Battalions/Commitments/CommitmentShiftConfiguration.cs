/*
 * ScriptableObject asset holding the commitment shift tuning values, set in the Unity inspector
 * and read through ICommitmentShiftConfiguration. The two Commitment thresholds stay private and
 * are exposed only as level comparisons.
 */
using Vellezo.Cent.Common.Rng;
using UnityEngine;

namespace Vellezo.Cent.Combat.Formation.Battalions.Commitments
{

    public class CommitmentShiftConfiguration : ScriptableObject, ICommitmentShiftConfiguration
    {

        [SerializeField]
        [Tooltip("Maximum CommitmentShift allowed without penalties")]
        private int maxShift;

        [SerializeField]
        [Tooltip("Normal Cohesiveness penalty for each level of Commitment shift above maxShift")]
        private int shiftDamage;

        [SerializeField]
        [Tooltip("Clash Capacity penalty for each level of Commitment highly distruptive shifts")]
        private int disruptiveClashPenalty;

        [SerializeField]
        [Tooltip("If the highest of the Commitments involved in the shift is not higher than this, the shift is not considered highly disruptive")]
        private Commitment nonDisruptiveUpper;

        [SerializeField]
        [Tooltip("If the lowest of the Commitments involved in the shift is not lower than this, the shift is not considered highly disruptive")]
        private Commitment nonDisruptiveLower;

        [SerializeField]
        [Tooltip("Each interval of this size above average Intellect reduces the disruptive shift penalty by 1. The intellect of the Formation leader is used")]
        private int intellectMitigation;


        public int MaxShift => maxShift;
        public int ShiftDamage => shiftDamage;
        public int DisruptiveClashPenalty => disruptiveClashPenalty;
        public int IntellectMitigation => intellectMitigation;

        /// <summary>
        /// Both checks are strict. With a nonDisruptiveUpper level of 3, level 3 is not above and
        /// level 4 is. With a nonDisruptiveLower level of 1, level 1 is not below and level 0 is.
        /// </summary>
        public bool IsAboveDisruptive(int level) { return level > nonDisruptiveUpper.Level; }
        public bool IsBelowDisruptive(int level) { return level < nonDisruptiveLower.Level; }

        private void OnValidate()
        {
        }

    }
}
