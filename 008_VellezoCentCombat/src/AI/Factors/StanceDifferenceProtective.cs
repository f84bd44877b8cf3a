/*
 * Signed opponent stance minus performer stance, the mirror of the aggressive variant; 30 vs 50
 * gives 20.
 */
using UnityEngine;

namespace Vellezo.Cent.Combat.AI.Factors
{
    public class StanceDifferenceProtective : IStanceDifference
    {
        public int StanceDifference(Characters.NonAbilities.Stance performerStance, int opponentStance)
        {
            return opponentStance - performerStance.CurrentStance;
        }
    }
}
