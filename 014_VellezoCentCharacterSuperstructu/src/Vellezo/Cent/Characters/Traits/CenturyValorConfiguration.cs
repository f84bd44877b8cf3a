using UnityEngine;

namespace Vellezo.Cent.Characters.Traits
{
    /// <summary>
    /// Tuning asset behind CenturyValorCalculator. The calculator keeps a reference to it and reads
    /// it on every call, so edits take effect without rebuilding the calculator.
    /// </summary>
    public class CenturyValorConfiguration : ScriptableObject, ICenturyValorConfiguration
    {
        [SerializeField]
        [Tooltip("The top n Valor values used for the score")]
        private int topScores;

        [SerializeField]
        [Tooltip("Valor levels higher than this threshold are doubled for the purpose of the Century Valor Score")]
        private int doubleThreshold;

        [SerializeField]
        [Tooltip("Valor levels of the fallen are lowered by this amount for the purpose of the Century Valor Score")]
        private int fallenPenalty;

        /// <summary>
        ///     The top n Valor values used for the score
        /// </summary>
        public int TopScores
        {
            get => topScores;
        }

        /// <summary>
        ///     Valor levels higher than this threshold are doubled for the purpose of the Century Valor Score.
        /// </summary>
        public int DoubleThreshold
        {
            get => doubleThreshold;
        }

        /// <summary>
        ///     Valor levels of the fallen are lowered by this amount for the purpose of the Century Valor Score.
        /// </summary>
        public int FallenPenalty
        {
            get => fallenPenalty;
        }

        private void OnValidate()
        {
        }
    }
}
