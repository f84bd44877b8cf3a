/*
 * Presents an attribute set as reduced by equipment. Awareness, Coordination, Endurance and
 * Quickness each subtract the matching penalty reported by the applier, and the other five
 * attributes pass through unchanged. Nothing is cached, so every read reflects the current intact
 * values and the current penalty totals.
 */
using Vellezo.Cent.Characters.Inventory.EqPenalties;

namespace Vellezo.Cent.Characters.Attributes {

    public class AttributeSetEqInfluenced : IAttributeSet {

        private IEqPenaltyApplier penaltyApplier;
        private IAttributeSet intactAttributes;

        public AttributeSetEqInfluenced(IEqPenaltyApplier penaltyApplier, IAttributeSet intactAttributes) {
            this.penaltyApplier = penaltyApplier;
            this.intactAttributes = intactAttributes;
        }

        public int Awareness => intactAttributes.Awareness - penaltyApplier.AwarenessPenalty;
        
        public int Bravery => intactAttributes.Bravery;
        
        public int Charisma => intactAttributes.Charisma;
        
        public int Constitution => intactAttributes.Constitution;
        
        public int Coordination => intactAttributes.Coordination - penaltyApplier.CoordinationPenalty;
        
        public int Endurance => intactAttributes.Endurance - penaltyApplier.EndurancePenalty;
        
        public int Intellect => intactAttributes.Intellect;
        
        /// <summary>
        /// Example: an intact Quickness of 12 with a QuicknessPenalty of 3 reads as 9; a negative
        /// penalty would raise the value instead.
        /// </summary>
        public int Quickness => intactAttributes.Quickness - penaltyApplier.QuicknessPenalty;
        
        public int Strength => intactAttributes.Strength;
        
    }

}
