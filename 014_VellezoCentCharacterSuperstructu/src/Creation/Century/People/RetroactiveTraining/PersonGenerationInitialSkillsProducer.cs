/*
 * A Unity asset that rolls starting values for four skills, each from its own configured min/max
 * interval, using the shared random generator. It also offers a check that an interval lies within
 * the allowed skill range.
 */
using Vellezo.Cent.Common.General;
using Vellezo.Cent.Common.Rng;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Creation.Century.People.RetroactiveTraining
{
    public class PersonGenerationInitialSkillsProducer : ScriptableObject, IPersonGenerationInitialSkillsProducer
    {
        private const int MinSkillValue = 1;
        private const int MaxSkillValue = 99;
        [SerializeField]
        private MinMaxInt discipline;
        [SerializeField]
        private MinMaxInt javelin;
        [SerializeField]
        private MinMaxInt shield;
        [SerializeField]
        private MinMaxInt shortSword;

        public int ProduceDiscipline()
        {
            return ProduceSkill(discipline);
        }

        public int ProduceJavelin()
        {
            return ProduceSkill(javelin);
        }

        public int ProduceShield()
        {
            return ProduceSkill(shield);
        }

        public int ProduceSword()
        {
            return ProduceSkill(shortSword);
        }

        /// <summary>
        /// Passes the interval bounds straight to RollInterval, so the configured interval alone
        /// sets the possible results.
        /// </summary>
        private int ProduceSkill(MinMaxInt interval)
        {
            return RandomLocator.RandomGenerator.RollInterval(interval.Min, interval.Max);
        }

        private void OnValidate()
        {

        }

        /// <summary>
        /// True only when the interval passes its own IsValid check and stays within 1 to 99. For
        /// example, 5–120 fails on the maximum and 0–40 fails on the minimum.
        /// </summary>
        internal static bool IsValidSkillInterval(MinMaxInt interval)
        {
            return interval.IsValid() && interval.Min >= MinSkillValue && interval.Max <= MaxSkillValue;
        }
    }
}
