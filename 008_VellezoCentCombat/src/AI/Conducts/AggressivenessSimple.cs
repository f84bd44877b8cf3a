/*
 * Aggressiveness asset that returns one inspector-set number, so every request gives the same
 * value.
 */
using UnityEngine;

namespace Vellezo.Cent.Combat.AI.Conducts {
    [CreateAssetMenu(fileName = "Aggressiveness Simple", menuName = "Cent/Combat/AI/Aggressiveness Simple")]
    public class AggressivenessSimple : AggressivenessBase {
        [SerializeField] int aggressiveness = default;

        public override int GetAggressiveness() {
            return aggressiveness;
        }
    }
}
