/*
 * Unity asset holding the integer tuning values for reinforcements. ReinforcementApplier reads
 * them through IReinforcementConfiguration, and ReinforcementMessageProducer reads the XP amounts
 * directly to display them.
 */
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Entities.Formation
{
    public class ReinforcementConfiguration : ScriptableObject, IReinforcementConfiguration
    {
        [SerializeField]
        [Tooltip("Basic Caesar's Opinion loss when reinforcements applied")]
        private int baseOpinionLoss;

        [SerializeField]
        [Tooltip("When Caesar's Opinion is at this level or below, reinforcements are denied")]
        private int opinionTooLow;

        [SerializeField]
        [Tooltip("At this amount of remaining men, reinforcement are triggered")]
        private int remainingThreshold;

        [SerializeField]
        [Tooltip("After reinforcements, the remaining men are brought to this value")]
        private int restoreTo;

        [Header("Penalties caused by reinforcements")]
        [SerializeField]
        private int xpReductionSkills;

        [SerializeField]
        private int xpReductionAttributes;

        public int BaseOpinionLoss => this.baseOpinionLoss;

        public int OpinionTooLow => this.opinionTooLow;

        public int RemainingThreshold => this.remainingThreshold;

        public int RestoreTo => this.restoreTo;

        public int XpReductionSkills => this.xpReductionSkills;

        public int XpReductionAttributes => this.xpReductionAttributes;

#region EditorOnlyMembers

        private void OnValidate()
        {
        }
#endregion EditorOnlyMembers
    }
}
