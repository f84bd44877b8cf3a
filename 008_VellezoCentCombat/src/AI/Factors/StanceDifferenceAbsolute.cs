/*
 * Unsigned gap between performer and opponent stance; 30 vs 50 and 50 vs 30 both give 20.
 */
using UnityEngine;

namespace Vellezo.Cent.Combat.AI.Factors
{
    public class StanceDifferenceAbsolute : IStanceDifference
    {
        public int StanceDifference(Characters.NonAbilities.Stance performerStance, int opponentStance)
        {
            return Mathf.Abs(performerStance.CurrentStance - opponentStance);
        }
    }
}
