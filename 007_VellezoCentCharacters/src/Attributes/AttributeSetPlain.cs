/*
 * Fixed snapshot of an attribute set. The constructor copies all nine values once, and the setters
 * are private, so no value changes afterwards; later changes to the source, such as a rising level
 * on an AttributeSetTrainable, are not reflected.
 */
namespace Vellezo.Cent.Characters.Attributes {

    public class AttributeSetPlain : IAttributeSet {
        
        /// <summary>
        /// A null initializer throws here, before any value is set.
        /// </summary>
        public AttributeSetPlain(IAttributeSet initializer) {
            Awareness = initializer.Awareness;
            Bravery = initializer.Bravery;
            Charisma = initializer.Charisma;
            Constitution = initializer.Constitution;
            Coordination = initializer.Coordination;
            Endurance = initializer.Endurance;
            Intellect = initializer.Intellect;
            Quickness = initializer.Quickness;
            Strength = initializer.Strength;
        }
        
        public int Awareness { get; private set; }
        public int Bravery { get; private set; }
        public int Charisma { get; private set; }
        public int Constitution { get; private set; }
        public int Coordination { get; private set; }
        public int Endurance { get; private set; }
        public int Intellect { get; private set; }
        public int Quickness { get; private set; }
        public int Strength { get; private set; }
        
    }

}
