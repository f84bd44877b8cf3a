/*
 * Asset of melee training accident settings in three groups: the Constitution check, the weighting
 * that picks who is hurt, and what the injury costs. Values are exposed only through read-only
 * properties, and combining them is left to the code that reads them.
 */
using UnityEngine;

namespace Vellezo.Cent.Camp.Training.Injuries
{
    /// <summary>
    /// Settings of melee training accidents: how likely they are and what an injured legionary
    /// loses.
    /// </summary>
    public class AccidentConfiguration : ScriptableObject
    {
        [Header("Check")]
        [SerializeField, Tooltip("Upper end of the roll against Constitution when melee training is not excessive")]
        private int baseConstitutionDifficulty;
        /// <summary>
        /// By the tooltips, with a threshold of 5 and an increment of 2, an average melee training
        /// of 8 adds 3 × 2 = 6 to the upper end of the Constitution roll.
        /// </summary>
        [SerializeField, Tooltip("Average melee training above this is excessive")]
        private int excessThreshold;
        [SerializeField, Tooltip("Difficulty added for each point of melee training above the threshold")]
        private int excessTrainingIncrement;

        [Header("Victim")]
        [SerializeField, Tooltip("Weight of a legionary without a specialization, or with an ignored one")]
        private float personAccidentBaseWeight;
        [SerializeField, Tooltip("Weight of a legionary specialized in melee")]
        private float specializationMeleeWeight;
        [SerializeField, Tooltip("Weight of a legionary with another specialization")]
        private float specializationOtherWeight;
        /// <summary>
        /// For example, with a top of 60, a legionary with Constitution 55 adds 5 to their weight,
        /// and one at 60 or above adds nothing.
        /// </summary>
        [SerializeField, Tooltip("Each point of Constitution below this adds one to the weight")]
        private int topPersonConstitution;

        [Header("Injury")]
        [SerializeField, Tooltip("Minimum loss to Sword and Shield")]
        private int baseInjuryLoss;
        /// <summary>
        /// The 99 is fixed in the tooltip and has no field; with base 4 and step 1, a Constitution
        /// of 90 would lose 4 + 9 = 13 Sword and Shield.
        /// </summary>
        [SerializeField, Tooltip("Loss added for each point of Constitution below 99")]
        private int stepInjuryLoss;
        /// <summary>
        /// The only setting here without a tooltip; it sits with the injury costs.
        /// </summary>
        [SerializeField]
        private int moraleLoss;

        public int BaseConstitutionDifficulty => baseConstitutionDifficulty;
        public int ExcessThreshold => excessThreshold;
        public int ExcessTrainingIncrement => excessTrainingIncrement;
        public float PersonAccidentBaseWeight => personAccidentBaseWeight;
        public float SpecializationMeleeWeight => specializationMeleeWeight;
        public float SpecializationOtherWeight => specializationOtherWeight;
        public int TopPersonConstitution => topPersonConstitution;
        public int BaseInjuryLoss => baseInjuryLoss;
        public int StepInjuryLoss => stepInjuryLoss;
        public int MoraleLoss => moraleLoss;

        private void OnValidate()
        {
        }
    }
}
