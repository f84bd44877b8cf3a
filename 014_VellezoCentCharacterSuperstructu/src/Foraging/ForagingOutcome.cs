/*
 * Holds the result of a finished mission. It keeps a reference to the gathered supplies, so
 * IsMinimumReached reflects their current state, along with a Caesar opinion change that
 * ForagingOutcomeFactory sets and ForagingModel.ApplyResult applies.
 */
using UnityEngine;

namespace  Vellezo.Cent.CharacterSuperstructure.Foraging {
    
    public class ForagingOutcome {

        private IGatheredSupplies       gatheredSupplies;
        private int                     caesarOpinionChange;

        
        
        public ForagingOutcome(IGatheredSupplies gatheredSupplies) {
            this.gatheredSupplies   = gatheredSupplies;
            caesarOpinionChange     = 0;
        }
        
        
        
        public bool IsMinimumReached => gatheredSupplies.IsSufficient;
        
        public int CaesarOpinionChange {
            get => caesarOpinionChange;
            set => caesarOpinionChange = value;
        }

    }
    
}
