/*
 * Classifies an attack's reach against the defender's into a ReachComparison by checking cases in
 * a fixed priority order. An attacker confined penalty comes first, then a confined-exempt denial,
 * then the inferior cases. After those come a plain denial, and only then the raw reach values.
 */
using Vellezo.Cent.Combat.Fighters.Effects;

namespace Vellezo.Cent.Combat.Actions.Reach
{
    public class ReachComparer
    {
        public ReachComparison CompareReach(int attackerReach, int defenderReach, ReachSuperiorityDenialType attackerSuperiorityDenialStatus, bool hasAttackerConfinedPenalty, bool hasDefenderConfinedPenalty, bool hasDefenderSuperiorityDenied)
        {
            if (hasAttackerConfinedPenalty)
            {
                return ReachComparison.ConfinedPenalty;
            }
            if (attackerSuperiorityDenialStatus == ReachSuperiorityDenialType.ConfinedExemptSuperiorityDenied)
            {
                return ReachComparison.SuperiorDeniedConfinedExempt;
            }

            // Example: attacker reach 3 against 5 with no flags returns Inferior. With the
            // defender's confined penalty it returns InferiorDeniedConfined instead.
            if (attackerReach < defenderReach)
            {
                if (hasDefenderConfinedPenalty)
                {
                    return ReachComparison.InferiorDeniedConfined;
                }
                if (hasDefenderSuperiorityDenied)
                {
                    return ReachComparison.InferiorDeniedTooClose;
                }
                return ReachComparison.Inferior;
            }

            // Reached only when the attacker's reach is at least the defender's, so a plain denial
            // also covers equal reach.
            if (attackerSuperiorityDenialStatus == ReachSuperiorityDenialType.SuperiorityDenied)
            {
                return ReachComparison.SuperiorDenied;
            }
            if (attackerReach > defenderReach)
            {
                return ReachComparison.Superior;
            }

            return ReachComparison.Equal;
        }
    }
}
