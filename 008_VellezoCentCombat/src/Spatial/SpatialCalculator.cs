/*
 * Computes reach-based attack modifiers as a base plus a per-point increment times a reach
 * difference.
 */
namespace Vellezo.Cent.Combat.Spatial
{
    public class SpatialCalculator
    {
        private ISpatialConfiguration settings;
        
        public SpatialCalculator(ISpatialConfiguration settings)
        {
            this.settings = settings;
        }

        /// <summary>
        /// With max reach 2, reach 4, base -2 and increment -1, the result is -4. No clamp applies
        /// below the maximum.
        /// </summary>
        public int TotalConfinedSpaceModifier(int attackerReach)
        {
            int reachDifference = attackerReach - settings.ConfinedSpaceMaxReach;
            return settings.ConfinedSpaceAttackModifier + reachDifference * settings.ConfinedSpaceAttackModifierDiffIncrement;
        }

        public int TotalInferiorReachModifier(int attackerReach, int defenderReach)
        { 
            int reachDifference = defenderReach - attackerReach;
            return settings.InferiorReachModifier + reachDifference * settings.InferiorReachModifierDiffIncrement;
        }
        
        /// <summary>
        /// The swapped arguments make the difference attacker minus defender reach. Attacker 3,
        /// defender 1, base -1, increment -1 and multiplier 2 give (-1 - 2) * 2 = -6.
        /// </summary>
        public int OpponentTooCloseModifier(int attackerReach, int defenderReach)
        {
            return TotalInferiorReachModifier(defenderReach, attackerReach) * settings.OpponentTooCloseMultiplier;
        }
    }
}
