/*
 * Wraps a set of starting values into an IAttributeSetLevelable. It asks LevelableAbilityFactory
 * for one levelable attribute per attribute and hands the nine results to AttributeSetTrainable.
 * The five physical attributes go through MakeLevelableAttribute, and the four mental ones
 * (Charisma, Intellect, Awareness and Bravery) go through MakeLevelableMentalAttribute. One
 * overload starts from plain values, the other from a LevelableAttributeRecordSet.
 */
using Vellezo.Cent.Characters.Abilities;

namespace Vellezo.Cent.Characters.Attributes {
    public class AttributeSetLevelableFactory {

        private LevelableAbilityFactory levelableAbilityFactory;

        public AttributeSetLevelableFactory(LevelableAbilityFactory levelableAbilityFactory) {
            this.levelableAbilityFactory = levelableAbilityFactory;
        }

        /// <summary>
        /// Takes each value from any IAttributeSet, such as an AttributeSetPlainSO asset or an
        /// AttributeSetRecord.
        /// </summary>
        public IAttributeSetLevelable MakeAttributeSet(IAttributeSet baseValues) {
            var str = levelableAbilityFactory.MakeLevelableAttribute(baseValues.Strength);
            var end = levelableAbilityFactory.MakeLevelableAttribute(baseValues.Endurance);
            var con = levelableAbilityFactory.MakeLevelableAttribute(baseValues.Constitution);
            var qui = levelableAbilityFactory.MakeLevelableAttribute(baseValues.Quickness);
            var coo = levelableAbilityFactory.MakeLevelableAttribute(baseValues.Coordination);
            
            var cha = levelableAbilityFactory.MakeLevelableMentalAttribute(baseValues.Charisma);
            var inl = levelableAbilityFactory.MakeLevelableMentalAttribute(baseValues.Intellect);
            var awa = levelableAbilityFactory.MakeLevelableMentalAttribute(baseValues.Awareness);
            var bra = levelableAbilityFactory.MakeLevelableMentalAttribute(baseValues.Bravery);
            
            // AttributeSetTrainable takes its parameters in alphabetical order, not in the order
            // built above. All nine share one type, so a swapped argument still compiles and
            // silently gives a level to the wrong attribute.
            return new AttributeSetTrainable(awa, bra, cha, con, coo, end, inl, qui, str);
        }

        /// <summary>
        /// Uses the same split into physical and mental attributes, but builds each one from the
        /// record set's entry for that attribute instead of from a bare value.
        /// </summary>
        public IAttributeSetLevelable MakeAttributeSet(LevelableAttributeRecordSet attributeRecords) {
            var str = levelableAbilityFactory.MakeLevelableAttribute(attributeRecords.Strength);
            var end = levelableAbilityFactory.MakeLevelableAttribute(attributeRecords.Endurance);
            var con = levelableAbilityFactory.MakeLevelableAttribute(attributeRecords.Constitution);
            var qui = levelableAbilityFactory.MakeLevelableAttribute(attributeRecords.Quickness);
            var coo = levelableAbilityFactory.MakeLevelableAttribute(attributeRecords.Coordination);
            
            var cha = levelableAbilityFactory.MakeLevelableMentalAttribute(attributeRecords.Charisma);
            var inl = levelableAbilityFactory.MakeLevelableMentalAttribute(attributeRecords.Intellect);
            var awa = levelableAbilityFactory.MakeLevelableMentalAttribute(attributeRecords.Awareness);
            var bra = levelableAbilityFactory.MakeLevelableMentalAttribute(attributeRecords.Bravery);
            
            return new AttributeSetTrainable(awa, bra, cha, con, coo, end, inl, qui, str);
        }
    }

}
