/*
 * Aggressiveness asset that rolls a new value from the inspector-set minimum and maximum on every
 * request, using the shared random generator.
 */
using Vellezo.Cent.Common.Rng;
using UnityEngine;

namespace Vellezo.Cent.Combat.AI.Conducts {
    [CreateAssetMenu(fileName = "Aggressiveness Interval", menuName = "Cent/Combat/AI/Aggressiveness Interval")]
    public class AggressivenessInterval : AggressivenessBase {
        [SerializeField] int minimum = default;
        [SerializeField] int maximum = default;

        public override int GetAggressiveness() {
            return RandomLocator.RandomGenerator.RollInterval(minimum, maximum);
        }
    }
}
