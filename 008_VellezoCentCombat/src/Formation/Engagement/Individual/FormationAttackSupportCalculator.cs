/*
 * Computes the formation attack support for one individual conflict from configuration values and
 * battalion state. The base bonus is doubled when the defender has polearm danger at the front.
 * Each successful advantage beyond the first adds a per-advantage bonus. Each battalion's
 * imbalance beyond its bounds becomes a penalty.
 */
using Vellezo.Cent.Combat.Formation.Battalions;
using Vellezo.Cent.Combat.Formation.Battalions.Stats;
using UnityEngine;

namespace Vellezo.Cent.Combat.Formation.Engagement.Individual {
    public class FormationAttackSupportCalculator {
        private IIndividualInfluenceConfiguration settings;

        public FormationAttackSupportCalculator(IIndividualInfluenceConfiguration settings) {
            this.settings = settings;
        }

        public FormationAttackSupport CalculateFormationAttack(IndividualConflictsBasicData individualConflictsData) {
            Battalion defender = individualConflictsData.Defender;
            int baseAdvantage = settings.BaseAdvantageBonus;

            if (defender.PolearmDangerFront) {
                baseAdvantage *= 2;
            }

            FormationAttackSupport formationAttack = new FormationAttackSupport(baseAdvantage);

            // With 3 successful advantages and a per-advantage bonus of 2, the further advantage
            // is (3 - 1) * 2 = 4. One advantage or none leaves it at 0.
            if (individualConflictsData.SuccessfulAdvantages > 1) {
                formationAttack.FurtherAdvantage = (individualConflictsData.SuccessfulAdvantages - 1) *
                                                   settings.PerAdvantageBonus;
            }

            Battalion attacker = individualConflictsData.Attacker;
            formationAttack.OwnImbalance = ImbalancePenalty(attacker);
            // The attacker's penalty is stored as returned, and the defender's is stored negated.
            formationAttack.OpponentImbalance = -ImbalancePenalty(defender);

            return formationAttack;
        }

        /// <summary>
        /// Takes the magnitude of how far the imbalance lies out of bounds, so a deviation in
        /// either direction counts. For example, -3 with a per-imbalance penalty of 2 gives 6.
        /// Within bounds it gives 0.
        /// </summary>
        private int ImbalancePenalty(Battalion battalion) {
            int value = battalion.BattalionStats.Imbalance.AmountOutOfBounds();

            if (value != 0) {
                return Mathf.Abs(value) * settings.PerImbalancePenalty;
            }

            return 0;
        }
    }
}
