using Vellezo.Cent.Common.Utils;
using UnityEngine;

namespace  Vellezo.Cent.CharacterSuperstructure.Foraging {
    
    public class ForagingOutcomeFactory {
        

        private IForagingConfiguration        settings;
        
        

        public ForagingOutcomeFactory(IForagingConfiguration settings) {
            this.settings = settings;
        }



        /// <summary>
        /// Sufficient gives the base bonus plus a share of AbundantBonusMax scaled by the surplus.
        /// With a surplus of 5 out of a 10 range and a max of 4, the bonus is 2.
        /// </summary>
        public ForagingOutcome MakeOutcome(IGatheredSupplies gatheredSupplies) {
            ForagingOutcome outcome = new ForagingOutcome(gatheredSupplies);
            if (gatheredSupplies.IsSufficient) {
                int bonus = (settings.AbundantBonusMax * ((float) gatheredSupplies.SuppliesAbundant / (settings.TargetMax - settings.TargetSufficient))).AccurateFloor();
                outcome.CaesarOpinionChange = settings.SufficientBonus + bonus;
            }
            else {
                int malus = settings.InsufficientPenalty;
                // With too few supplies the penalty grows with the shortfall, e.g. 3 missing out
                // of 10 with a max of -10 adds -3. The sum, zero or below, is the change.
                malus += (settings.InsufficientPenaltyMax * ((float) gatheredSupplies.SuppliesMissingToMinimum / settings.TargetSufficient)).AccurateFloor();
                outcome.CaesarOpinionChange += malus;
            }
            
            return outcome;

        }
    }
    
}
