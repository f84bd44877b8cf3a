/*
 * Unity asset holding tuning values for Determination: the high-ground weight in the initial
 * formula, flat penalties for the side that is behind, two difference thresholds with their
 * matching amounts, and further multipliers and divisors. Values are set in the inspector and
 * exposed read-only through IDeterminationConfiguration.
 */
namespace Vellezo.Cent.Combat.Formation.Battalions.Stats
{
    using UnityEngine;

    public class DeterminationConfiguration : ScriptableObject, IDeterminationConfiguration
    {
        [SerializeField]
        [Tooltip("Multiplies High Ground in the formula to obtain the initial Determination")]
        private int highGroundMultiplier;

        [Space]
        [SerializeField]
        private int commitmentMultiplierNormal;

        [SerializeField]
        private int commitmentMultiplierInitial;

        [Space]
        [SerializeField]
        private int damageDifferenceDivisor;

        /// <summary>
        /// DeterminationComparer applies these two as flat amounts whenever own Determination is
        /// strictly below the opponent's, however large the gap.
        /// </summary>
        [Space]
        [SerializeField]
        private int inferiorAdvantagePenalty;

        [SerializeField]
        private int inferiorInitiativePenalty;

        /// <summary>
        /// Both thresholds are compared with own minus opponent Determination using less-or-equal,
        /// so they are normally negative; veryBadDifference must be at or below badDifference to
        /// matter, since its check runs only after the bad one passes.
        /// </summary>
        [Space]
        [SerializeField]
        private int badDifference;

        [SerializeField]
        private int veryBadDifference;

        /// <summary>
        /// Each very-bad amount here and in the pairs below is added on top of its bad counterpart
        /// rather than replacing it.
        /// </summary>
        [Space]
        [SerializeField]
        private int badDifferenceDamageIncrement;

        [SerializeField]
        private int veryBadDifferenceDamageIncrement;

        [Space]
        [SerializeField]
        private int badDifferenceMomentumPenalty;

        [SerializeField]
        private int veryBadDifferenceMomentumPenalty;

        /// <summary>
        /// Used when own Determination is exactly zero, independently of the difference thresholds.
        /// </summary>
        [SerializeField]
        private int noDeterminationMomentumPenalty;

        [Space]
        [SerializeField]
        private int badDifferenceImpetusLoss;

        [SerializeField]
        private int veryBadDifferenceImpetusLoss;

        [Space]
        [SerializeField]
        private int veryBadNextEngagementPenalty;

        public int HighGroundMultiplier => this.highGroundMultiplier;

        public int CommitmentMultiplierNormal => this.commitmentMultiplierNormal;

        public int CommitmentMultiplierInitial => this.commitmentMultiplierInitial;

        public int DamageDifferenceDivisor => this.damageDifferenceDivisor;

        public int InferiorAdvantagePenalty => this.inferiorAdvantagePenalty;

        public int InferiorInitiativePenalty => this.inferiorInitiativePenalty;

        public int BadDifference => this.badDifference;

        public int VeryBadDifference => this.veryBadDifference;

        public int BadDifferenceDamageIncrement => this.badDifferenceDamageIncrement;

        public int VeryBadDifferenceDamageIncrement => this.veryBadDifferenceDamageIncrement;

        public int BadDifferenceMomentumPenalty => this.badDifferenceMomentumPenalty;

        public int VeryBadDifferenceMomentumPenalty => this.veryBadDifferenceMomentumPenalty;

        public int NoDeterminationMomentumPenalty => this.noDeterminationMomentumPenalty;

        public int BadDifferenceImpetusLoss => this.badDifferenceImpetusLoss;

        public int VeryBadDifferenceImpetusLoss => this.veryBadDifferenceImpetusLoss;

        public int VeryBadNextEngagementPenalty => this.veryBadNextEngagementPenalty;

        private void OnValidate()
        {
        }
    }
}
