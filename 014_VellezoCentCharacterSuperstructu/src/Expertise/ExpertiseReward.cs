/*
 * Inspector-set expertise reward asset, created from the Cent/Expertise/Reward menu, holding base
 * and bonus points.
 */
using UnityEngine;

using Vellezo.Cent.Common.Attributes;

namespace Vellezo.Cent.CharacterSuperstructure.Expertise
{
    [CreateAssetMenu(fileName = "Expertise Reward", menuName = "Cent/Expertise/Reward")]
    public class ExpertiseReward : ScriptableObject, IExpertiseReward
    {
        [SerializeField, Tooltip("Points always assigned")]
        private int basePoints;
        [SerializeField, Tooltip("Further points assigned when all the goals are reached")]
        private int bonusPoints;

        public int BasePoints => basePoints;
        public int BonusPoints => bonusPoints;
        /// <summary>
        /// Adds the bonus even when it is unavailable. With a zero bonus the total is just the base
        /// points.
        /// </summary>
        public int Total => BasePoints + BonusPoints;
        /// <summary>
        /// Derived from the data: a bonus of zero counts as unavailable.
        /// </summary>
        public bool BonusUnavailable => bonusPoints == 0;

        private void OnValidate() => this.TriggerOnValidate();
    }
}
