namespace Vellezo.Cent.Characters.Inventory.EqPenalties {

    /// <summary>
    /// Reports zero for every penalty, for use wherever an IEqPenaltyApplier that applies no
    /// penalty is needed.
    /// </summary>
    public class EqPenaltyApplierNull : IEqPenaltyApplier {

        public int AwarenessPenalty => 0;
        public int QuicknessPenalty => 0;
        public int CoordinationPenalty => 0;
        public int EndurancePenalty => 0;
        
    }

}
