/*
 * Gives the shield-push order its relevant factor: the physical edge minus the skill edge.
 * Strength plus constitution counts for the performer, while a weapon-plus-defense skill lead
 * counts against it.
 */
using Vellezo.Cent.Characters.Attributes;
using Vellezo.Cent.Combat.Formation.Battalions;
using Vellezo.Cent.Combat.Formation.Utils;

namespace Vellezo.Cent.Combat.Formation.AI
{
    public class RelevantFactorShieldPush : IRelevantFactor
    {
        public int RelevantFactorValue(Battalion performer, Battalion opponent)
        {
            int performerAttributes = SumAttributes(performer);
            int opponentAttributes = SumAttributes(opponent);
            int performerSkills = SumSkills(performer);
            int opponentSkills = SumSkills(opponent);
            // Example: attributes 20 against 15 and skills 12 against 10 give 5 - 2 = 3. Higher
            // own skill lowers the result.
            return performerAttributes - opponentAttributes - (performerSkills - opponentSkills);
        }

        private int SumAttributes(Battalion battalion)
        {
            IAttributeSet attributes = battalion.Unit.EffectiveAttributes;
            return attributes.Strength + attributes.Constitution;
        }

        private int SumSkills(Battalion battalion)
        {
            int weaponSkill = BattleValuesRetriever.GetWeaponSkill(battalion.Unit);
            int defenseSkill = BattleValuesRetriever.GetDefenseSkill(battalion.Unit);
            return weaponSkill + defenseSkill;
        }
    }
}
