/*
 * Raises a basic action cost according to how far a stance falls short of its maximum.
 */
using UnityEngine;
using Vellezo.Cent.Characters.NonAbilities;

namespace Vellezo.Cent.Combat.Actions.FatigueCost
{
    public class FatigueCostByStance : ScriptableObject
    {
        [SerializeField]
        private FatigueCostConfiguration settings;

        public int GetCost(int basicCost, Stance stance)
        {
            int missingStance = stance.MissingStanceToMax;
            
            // Integer division, so a 25 stance shortfall with 10 per increment adds 2. A basic
            // cost of 3 then becomes 5. A divisor of zero throws.
            int totalExtraStance = missingStance / settings.MissingStancePerIncrement;

            return basicCost + totalExtraStance;
        }
    }
}
