/*
 * Takes a one-time snapshot of performer and target values that AI weighing draws on: the fatigue
 * level, the morale shortfall below average, the formation attack modifier, whether reach
 * superiority is denied with the confined exemption, and whether the target could fall to the
 * performer's minimum weapon damage. Every value is computed in the constructor and exposed
 * read-only. The group therefore reflects the fighters as they were at construction and must be
 * rebuilt to see later changes.
 */
using Vellezo.Cent.Characters;
using Vellezo.Cent.Characters.NonAbilities;
using Vellezo.Cent.Combat.Fighters;
using Vellezo.Cent.Combat.Fighters.Effects;

namespace Vellezo.Cent.Combat.AI.Factors
{
    public class CommonFactorsGroup
    {
        private readonly bool isTargetLowHealth;
        private readonly bool isConfinedExemptReachSuperiorityDenied;
        private readonly int fatigueLevel;
        private readonly int lowMorale;
        private readonly int formationAttack;

        public CommonFactorsGroup(IFighter performer, IHealth targetHealth)
        {
            Character character = performer.Character;
            fatigueLevel = character.NonAbilityStats.Fatigue.FatigueLevel();

            int performerMorale = character.NonAbilityStats.Morale.CurrentMorale;
            // Positive when morale is below the average and negative above it; unlike the
            // weigher's morale term, this value is not clamped at zero.
            lowMorale = Vellezo.Cent.Characters.NonAbilities.Constants.ConstantsMorale.Average() - performerMorale;

            formationAttack = performer.FormationModifiers.FormationAttackModifier;

            isConfinedExemptReachSuperiorityDenied =
                performer.Effects.ReachSuperiorityDenial ==
                ReachSuperiorityDenialType.ConfinedExemptSuperiorityDenied;

            int performerDamageMin = character.Inventory.Weapon.HeldWeapon.DamageMin;
            if (targetHealth != null)
            {
                // A target counts as low on health when one minimum-damage hit would bring it to
                // zero or below; a null target counts as not low.
                isTargetLowHealth = targetHealth.CurrentHealth <= performerDamageMin;
            }
            else
            {
                isTargetLowHealth = false;
            }
        }

        public bool IsTargetLowHealth
        {
            get => isTargetLowHealth;
        }

        public int FatigueLevel
        {
            get => fatigueLevel;
        }

        public int LowMorale
        {
            get => lowMorale;
        }

        public int FormationAttack
        {
            get => formationAttack;
        }

        public bool IsConfinedExemptReachSuperiorityDenied
        {
            get => isConfinedExemptReachSuperiorityDenied;
        }
    }
}
