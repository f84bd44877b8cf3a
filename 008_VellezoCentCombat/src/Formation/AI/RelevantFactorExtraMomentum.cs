/*
 * Gives the extra-momentum order its relevant factor: the performer's averaged discipline, weapon
 * and defense skills minus the opponent's.
 */
using Vellezo.Cent.Combat.Formation.Battalions;
using Vellezo.Cent.Combat.Formation.Utils;
using Vellezo.Cent.Common.Utils;

namespace Vellezo.Cent.Combat.Formation.AI
{
    public class RelevantFactorExtraMomentum : IRelevantFactor
    {
        public int RelevantFactorValue(Battalion performer, Battalion opponent)
        {
            int performerStat = AverageSkills(performer);
            int opponentStat = AverageSkills(opponent);
            return performerStat - opponentStat;
        }

        private int AverageSkills(Battalion battalion)
        {
            int weaponSkill = BattleValuesRetriever.GetWeaponSkill(battalion.Unit);
            int defenseSkill = BattleValuesRetriever.GetDefenseSkill(battalion.Unit);
            // The three-way sum is divided in integer arithmetic. Example: 10 + 11 + 12 = 33 gives
            // 11.
            return MathHelper.AccurateFloor((battalion.Unit.Skills.Discipline + weaponSkill + defenseSkill) / 3);
        }
    }
}
