/*
 * Records what one foraging turn produced and cost: century and individual supplies, troop morale
 * and opinion penalties, the humanitas XP change, and morale lost to disposition conflict.
 * ForagingModel.ExecuteTurn fills it, applies parts of it to the player and century, and returns
 * it to the caller.
 */
namespace Vellezo.Cent.CharacterSuperstructure.Foraging {
    
    public class ForagingTurnConsequence {
        
        /// <summary>
        /// Supplies from the collective check, fixed at construction.
        /// </summary>
        private int     centurySupplies;
        private int     individualFindSupplies;
        private int     troopOpinionXpPenalty;
        private int     troopMoralePenalty;
        private int     humanitasXpChange;
        private int     conflictedMoraleLoss;

        private string  individualFinderName;
        
        
        
        public ForagingTurnConsequence(int centurySupplies) {
            this.centurySupplies = centurySupplies;
            
        }
        
        
        /// <summary>
        /// The total for the turn; for example, 12 from the century plus 3 found individually gives
        /// 15. This is the amount added to the gathered supplies.
        /// </summary>
        public int  SuppliesFound            => centurySupplies + individualFindSupplies;
        public int  CenturySupplies          => centurySupplies;
        
        public int  IndividualFindSupplies   {
            get => individualFindSupplies;
            set => individualFindSupplies = value;
        }
        public int  TroopOpinionXpPenalty    {
            get => troopOpinionXpPenalty;
            set => troopOpinionXpPenalty = value;
        }

        public int  TroopMoralePenalty {
            get => troopMoralePenalty;
            set => troopMoralePenalty = value;
        }

        public int HumanitasXpChange {
            get => humanitasXpChange;
            set => humanitasXpChange = value;
        }

        public int ConflictedMoraleLoss {
            get => conflictedMoraleLoss;
            set => conflictedMoraleLoss = value;
        }

        /// <summary>
        /// ExecuteTurn uses these flags to skip applying zero changes.
        /// </summary>
        public bool HasHumanitasChange => humanitasXpChange != 0;
        public bool HasConflictedMoraleLoss => conflictedMoraleLoss != 0;
        
        public string IndividualFinderName {
            get => individualFinderName;
            set => individualFinderName = value;
        }

        

        /// <summary>
        /// Copies supplies and finder name from a result; the name is empty when the result has no
        /// finder.
        /// </summary>
        public void SetIndividualFindResult(IndividualFindResult result) {
            individualFindSupplies = result.AdditionalSupplies;
            individualFinderName = result.FinderName;
        }
    }

}
