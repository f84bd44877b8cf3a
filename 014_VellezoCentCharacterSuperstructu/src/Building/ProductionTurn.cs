/*
 * One turn's production: the inherited counts, plus the roll that decided maximum production and a
 * troop opinion value. The troop opinion stays 0 unless set, which BuildingProducer.Produce does
 * only on pushed turns.
 */
using Vellezo.Cent.Common.Rng;

namespace Vellezo.Cent.CharacterSuperstructure.Building
{
    public class ProductionTurn : Production
    {
        private readonly RollResult maxProductionRoll;
        private int troopOpinionAlteration;

        public ProductionTurn(RollResult maxProductionRoll)
        {
            this.maxProductionRoll = maxProductionRoll;
        }

        // Public Properties -------------------------------------------------------------------------------------------

        public RollResult MaxProductionRoll { get => maxProductionRoll; }
        public int TroopOpinionAlteration { get => troopOpinionAlteration; set => troopOpinionAlteration = value; }
    }
}
