/*
 * Unity asset holding individual-combat tuning: divisors that turn Front points into a Defense
 * bonus and cut it when Determination is gone, plus advantage bonuses and an Imbalance penalty
 * applied to the Attack Modifier.
 */
namespace Vellezo.Cent.Combat.Formation.Battalions.Stats
{
    using UnityEngine;

    public class IndividualInfluenceConfiguration : ScriptableObject, IIndividualInfluenceConfiguration
    {
        /// <summary>
        /// IndividualInfluenceCalculator uses this and the next two values as divisors of the
        /// Front-based bonus, so a larger value gives a smaller bonus.
        /// </summary>
        [SerializeField]
        [Tooltip("Front points above Base value, divided by this, determine a bonus to Defense")]
        private int defensePerHighFront;

        [SerializeField]
        [Tooltip("Front points up to Base value, divided by this determine, a bonus to Defense")]
        private int defensePerLowFront;

        [SerializeField]
        [Tooltip("When a side has no Determination left, the Defense bonus gained because of Front is divided by this value")]
        private int noDeterminationFrontDefenseDivisor;

        [Space(10)]
        [SerializeField]
        [Tooltip("The side that manage to press the advantage at least once obtains this bonus to the Attack Modifier in Individual Combat. The opposite side suffers the same value as Malus")]
        private int baseAdvantageBonus;

        [SerializeField]
        [Tooltip("For each time the advantage was successfully presset, this further bonus to the Attack Modifier is gained in Individual Combat. The opposite side suffers the same value as Malus")]
        private int perAdvantageBonus;

        /// <summary>
        /// The Imbalance points beyond the normal boundary are what Imbalance.AmountOutOfBounds
        /// measures, signed by the side exceeded.
        /// </summary>
        [SerializeField]
        [Tooltip("For each Imbalance point beyond the normal boundary a side has accumulated, this penalty is applied to the Attack Modifier in Individual Combat. The opposite gains the same value as bonus")]
        private int perImbalancePenalty;

        public int DefensePerHighFront => this.defensePerHighFront;

        public int DefensePerLowFront => this.defensePerLowFront;

        public int NoDeterminationFrontDefenseDivisor => this.noDeterminationFrontDefenseDivisor;

        public int BaseAdvantageBonus => this.baseAdvantageBonus;

        public int PerAdvantageBonus => this.perAdvantageBonus;

        public int PerImbalancePenalty => this.perImbalancePenalty;

        private void OnValidate()
        {
        }
    }
}
