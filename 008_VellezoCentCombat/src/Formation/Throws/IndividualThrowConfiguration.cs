/*
 * Holds the designer-set numbers for individual throws during the Opening Hail, stored by Unity as
 * a ScriptableObject asset and read through IIndividualThrowConfiguration. The Easy values apply
 * after a full hit and the Hard values after a partial hit. The fiasco and valor values size the
 * rolls and the valor changes.
 */
using UnityEngine;

namespace Vellezo.Cent.Combat.Formation.Throws
{
    public class IndividualThrowConfiguration : ScriptableObject, IIndividualThrowConfiguration
    {
        [SerializeField, Tooltip("The addendum to the minimum requirement to perform a formidable "
            + "throw when the Opening Hail results in a full hit")]
        private int requirementAddEasy;

        [SerializeField, Tooltip("The addendum to the minimum requirement to perform a formidable "
            + "throw when the Opening Hail results in a partial hit")]
        private int requirementAddHard;

        [Space, SerializeField, Tooltip("The addendum to the difficulty of the roll to perform a "
            + "formidable throw when the Opening Hail results in a full hit")]
        private int difficultyAddEasy;

        [SerializeField, Tooltip("The addendum to the difficulty of the roll to perform a "
            + "formidable throw when the Opening Hail results in a partial hit")]
        private int difficultyAddHard;

        [Space, SerializeField, Tooltip("The difficulty of the roll to avoid a completely wrong "
            + "and penalizing individual throw")]
        private int fiascoDifficulty;

        /// <summary>
        /// In IndividualThrowPerformer, a thrower whose skill is at or above this value skips the
        /// fiasco roll entirely. The gap below this value also drives the fiasco valor formula.
        /// </summary>
        [SerializeField, Tooltip("The Javelin Skill level starting from which a fiasco is "
            + "impossible")]
        private int fiascoSafety;

        [Space, SerializeField, Tooltip("Base Valor ap for a fiasco")]
        private int valorFiascoBase;

        /// <summary>
        /// Both divisors are used in integer division, so a value of zero would throw when a fiasco
        /// or formidable valor change is computed.
        /// </summary>
        [SerializeField, Tooltip("Divisor applied to a Javelin Skill based formula to determine "
            + "the Valor ap lost for a fiasco throw")]
        private int valorFiascoDivisor;

        [SerializeField, Tooltip("Divisor applied to a Javelin Skill based formula to determine "
            + "the Valor ap gained for a formidable throw")]
        private int valorFormidableDivisor;

        public int RequirementAddEasy => requirementAddEasy;

        public int RequirementAddHard => requirementAddHard;

        public int DifficultyAddEasy => difficultyAddEasy;

        public int DifficultyAddHard => difficultyAddHard;

        public int FiascoDifficulty => fiascoDifficulty;

        public int FiascoSafety => fiascoSafety;

        public int ValorFiascoBase => valorFiascoBase;

        public int ValorFiascoDivisor => valorFiascoDivisor;

        public int ValorFormidableDivisor => valorFormidableDivisor;

        private void OnValidate()
        {
        }
    }
}
