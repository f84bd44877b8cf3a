/*
 * Asset holding the attribute-based valor settings, exposed read-only through
 * IValorAttributeConfiguration: an average range treated as irrelevant, a per-attribute bonus, and
 * two single-attribute thresholds.
 */
using Vellezo.Cent.Common.General;
using UnityEngine;

namespace Vellezo.Cent.Combat.Performance.PostCombat
{
    public class ValorAttributeConfiguration : ScriptableObject, IValorAttributeConfiguration
    {
        [SerializeField, Tooltip("If the average Attributes of a fighter are outside this range," +
            " a bonus or malus is applied to their Valor worth")]
        private MinMaxInt irrelevantAverageRange;

        [SerializeField, Tooltip("Bonus for each attribute above High Bonus threshold")]
        private int highBonus;

        /// <summary>
        /// The tooltips describe a single bonus past highBonusThreshold and a double bonus past
        /// highestBonusThreshold; both values are stored as entered, with no check on their order.
        /// </summary>
        [SerializeField, Tooltip("Single attribute value threshold for high bonus")]
        private int highBonusThreshold;

        [SerializeField, Tooltip("Single attribute value threshold for double high bonus")]
        private int highestBonusThreshold;

        public MinMaxInt IrrelevantAverageRange => irrelevantAverageRange;
        public int HighBonus => highBonus;
        public int HighBonusThreshold => highBonusThreshold;
        public int HighestBonusThreshold => highestBonusThreshold;

        private void OnValidate()
        {
        }
    }
}
