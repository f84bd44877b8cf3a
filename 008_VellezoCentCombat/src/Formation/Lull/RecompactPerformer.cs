/*
 * Works out how much cohesion a formation's recompact step recovers, and applies it separately.
 * Each overload reads the leader's effective attributes and troop opinion and asks the calculator
 * for a base interval. RecompactRearOfficer then rolls within that interval. If a rear officer is
 * present, it first adds the officer's secondary limit addition and boost. The returned
 * RecompactResult changes nothing by itself: cohesion only moves when ApplyRecompact is called
 * with it, so a result can be shown before or without being applied.
 */
using Vellezo.Cent.Characters.Attributes;
using Vellezo.Cent.Combat.Formation.Battalions;
using Vellezo.Cent.Combat.Formation.Lull.UI;
using Vellezo.Cent.Common.General;

namespace Vellezo.Cent.Combat.Formation.Lull
{
    public class RecompactPerformer
    {
        private RecompactCalculator calculator;

        public RecompactPerformer(RecompactCalculator calculator)
        {
            this.calculator = calculator;
        }

        /// <summary>
        /// The player and enemy overloads do the same work. They differ only in where the leader
        /// and rear officer are read from (PlayerLeader/FormationRearOfficer versus
        /// Leader/RearOfficer).
        /// </summary>
        public RecompactResult Recompact(PlayerFightingUnit playerFormation)
        {
            IAttributeSet charAttributes =
                playerFormation.PlayerLeader.Character.EffectiveAttributes;
            MinMaxInt baseInterval =
                calculator.RestoreBaseInterval(charAttributes, playerFormation.PlayerLeader.TroopOpinion);

            return RecompactRearOfficer(playerFormation.FormationRearOfficer, baseInterval);
        }
        public RecompactResult Recompact(EnemyFightingUnit enemyFormation)
        {
            IAttributeSet charAttributes =
                enemyFormation.Leader.Character.EffectiveAttributes;
            MinMaxInt baseInterval =
                calculator.RestoreBaseInterval(charAttributes, enemyFormation.Leader.TroopOpinion);

            return RecompactRearOfficer(enemyFormation.RearOfficer, baseInterval);
        }

        public void ApplyRecompact(Battalion battalion, RecompactResult result)
        {
            // Only the rolled RecoveredQuantity is restored; the bounds stored in the result are
            // for display.
            battalion.BattalionStats.Cohesiveness.RestoreCohesion(result.RecoveredQuantity);
        }

        // INTERNAL //
        private RecompactResult RecompactRearOfficer(IFormationRearOfficer rearOfficer, MinMaxInt baseInterval)
        {
            // With no rear officer, both secondary inputs to the roll are zero, so the roll uses
            // the base interval alone and the result keeps HasSecondary false.
            if (rearOfficer.IsPresent)
            {
                var secondaryPart = calculator.RestoreSecondaryComponents(rearOfficer);

                var rolledPoints =
                    calculator.RollRestoredQuantity(baseInterval, secondaryPart.SecondaryLimitAddition, secondaryPart.SecondaryBoost);

                // Max goes in as the primary upper limit and Min as the lower limit. The secondary
                // addition is attached afterwards, so UpperLimitTotal includes it while
                // UpperLimitPrimary does not.
                var result = new RecompactResult(
                    baseInterval.Max, baseInterval.Min, rolledPoints);
                result.AddSecondary(secondaryPart);
                return result;
            }
            else
            {
                var rolledPoints =
                    calculator.RollRestoredQuantity(baseInterval, 0, 0);
                return new RecompactResult(baseInterval.Max, baseInterval.Min, rolledPoints);
            }
        }
    }
}
