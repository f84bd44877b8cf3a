using Vellezo.Cent.Common.General;
using UnityEngine;

namespace Vellezo.Cent.Combat.Formation.Engagement.Individual
{
    /// <summary>
    /// Tuning asset for the number of individual conflicts a successful advantage opens.
    /// </summary>
    public class IndividualConflictsAmountConfiguration : ScriptableObject, IIndividualConflictsAmountConfiguration
    {
        [SerializeField, Tooltip("Range of the base number of individual conflicts")]
        private MinMaxInt baseInterval;
        [SerializeField, Tooltip("The maximum number of individual conflicts")]
        private int cap;
        [SerializeField, Tooltip("The attacker's Commitment level from which no reduction applies")]
        private int commitmentLevelHighRisk;
        [SerializeField, Tooltip("Conflicts subtracted when the attacker's Commitment is below the high risk level")]
        private int reduction;

        [Header("Increments")]
        [SerializeField, Tooltip("Range of conflicts added by each successful advantage after the first")]
        private MinMaxInt excessAdvantageIncrement;
        [SerializeField, Tooltip("Points of the defender's Imbalance out of bounds that add one conflict")]
        private int imbalanceAmountPerIncrement;
        [SerializeField, Tooltip("Conflicts added at least when the defender's Imbalance is out of bounds")]
        private int imbalanceBaseIncrementMin;

        [Header("Danger Front")]
        [SerializeField, Tooltip("Multiplier of the conflicts when the defender's Front has just fallen into danger")]
        private int dangerFrontMultiplierMin;
        [SerializeField, Tooltip("Multiplier of the conflicts when the defender's Front is gone")]
        private int dangerFrontMultiplierMax;

        public MinMaxInt BaseInterval => baseInterval;
        public int Cap => cap;
        public int CommitmentLevelHighRisk => commitmentLevelHighRisk;
        public int DangerFrontMultiplierMax => dangerFrontMultiplierMax;
        public int DangerFrontMultiplierMin => dangerFrontMultiplierMin;
        public MinMaxInt ExcessAdvantageIncrement => excessAdvantageIncrement;
        public int ImbalanceAmountPerIncrement => imbalanceAmountPerIncrement;
        public int ImbalanceBaseIncrementMin => imbalanceBaseIncrementMin;
        public int Reduction => reduction;

        private void OnValidate()
        {
        }
    }
}
