namespace Vellezo.Cent.Characters.Inventory.EqPenalties {

    /// <summary>
    /// Reports zero for every penalty. It does not implement IEqPenaltyApplier, so it cannot be
    /// passed where that interface is expected.
    /// </summary>
    public class EqPenaltyApplierNull {

        public int AwarenessPenalty => 0;
        public int QuicknessPenalty => 0;
        public int CoordinationPenalty => 0;
        public int EndurancePenalty => 0;
        
    }

}
