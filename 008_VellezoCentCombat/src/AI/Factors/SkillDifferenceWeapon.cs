/*
 * Makes the same comparison as the bash variant but starts from the performer's weapon skill:
 * weapon skill plus formation attack modifier, minus target defense skill plus front defense
 * bonus.
 */
using Vellezo.Cent.Characters;
using Vellezo.Cent.Combat.Actions.Utilities;
using Vellezo.Cent.Combat.Fighters;
using Vellezo.Cent.Common;

namespace Vellezo.Cent.Combat.AI.Factors
{
    public class SkillDifferenceWeapon : ISkillDifference
    {
        public int SkillDifference(IFighter performer, IFighter target)
        {
            // A null target yields 0 rather than being dereferenced.
            if (target == null)
            {
                return 0;
            }

            int performerValue = CombatValuesRetriever.GetWeaponSkill(performer.Character);
            int targetValue = CombatValuesRetriever.GetDefenseSkill(target.Character);

            int performerResult = performerValue + performer.FormationModifiers.FormationAttackModifier;
            targetValue += target.FormationModifiers.FrontDefenseBonus;

            return performerResult - targetValue;
        }
    }
}
