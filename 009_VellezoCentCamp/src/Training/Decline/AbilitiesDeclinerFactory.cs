/*
 * Asset holding the two decline tables. Each call builds new DeclineCalculator instances from
 * them, and the skills calculator can also be made on its own for callers that need only skill
 * decline.
 */
using UnityEngine;

namespace Vellezo.Cent.Camp.Training.Decline
{
    /// <summary>
    /// Makes the decline calculators from the attribute and skill decline tables.
    /// </summary>
    public class AbilitiesDeclinerFactory : ScriptableObject
    {
        [SerializeField] private DeclineTable attributesDeclineTable;
        [SerializeField] private DeclineTable skillsDeclineTable;

        public AbilitiesDecliner MakeAbilitiesDecliner()
        {
            return new AbilitiesDecliner(new DeclineCalculator(attributesDeclineTable), MakeSkillsDeclineCalculator());
        }

        /// <summary>
        /// MakeAbilitiesDecliner goes through this method too, so both paths read the same skills
        /// table.
        /// </summary>
        public DeclineCalculator MakeSkillsDeclineCalculator()
        {
            return new DeclineCalculator(skillsDeclineTable);
        }

        private void OnValidate()
        {
        }
    }
}
