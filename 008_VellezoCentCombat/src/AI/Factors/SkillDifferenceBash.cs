/*
 * Measures a bash attack's edge as the performer's bash attack base plus formation attack
 * modifier, minus the target's defense skill plus front defense bonus.
 */
using Vellezo.Cent.Characters;
using Vellezo.Cent.Combat.Actions.Support.Wrappers;
using Vellezo.Cent.Combat.Actions.Utilities;
using Vellezo.Cent.Combat.Fighters;

namespace Vellezo.Cent.Combat.AI.Factors
{
    public class SkillDifferenceBash : ISkillDifference
    {
        private BashUtilityWrapper bashWrapper;

        public SkillDifferenceBash(BashUtilityWrapper bashWrapper)
        {
            this.bashWrapper = bashWrapper;
        }

        public int SkillDifference(IFighter performer, IFighter target)
        {
            // With no target there is nothing to compare against, so the difference is 0.
            if (target == null)
            {
                return 0;
            }

            int performerValue = bashWrapper.GetAttackBase(performer);
            int targetValue = CombatValuesRetriever.GetDefenseSkill(target.Character);

            int performerResult = performerValue + performer.FormationModifiers.FormationAttackModifier;
            targetValue += target.FormationModifiers.FrontDefenseBonus;

            // For example, attack 40 + 5 against defense 30 + 10 gives 5; a negative result means
            // the defender's total is higher.
            return performerResult - targetValue;
        }
    }
}
