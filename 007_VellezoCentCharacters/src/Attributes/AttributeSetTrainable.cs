/*
 * Attribute set backed by nine levelable attributes. Each int property reads the current level
 * from its levelable attribute on every access, so the values follow level changes without any
 * copying. The Levelable properties expose the attribute objects themselves, for callers that
 * change levels, subscribe to level events or read base values.
 */
using Vellezo.Cent.Characters.Abilities;

namespace Vellezo.Cent.Characters.Attributes {

    public class AttributeSetTrainable : IAttributeSetLevelable {
        
        /// <summary>
        /// The parameters are in alphabetical order of attribute name, and
        /// AttributeSetLevelableFactory passes its arguments in that order. Every parameter has the
        /// same type, so a reordering would compile and swap attributes unnoticed.
        /// </summary>
        public AttributeSetTrainable(
            ILevelableAttribute levelableAwareness, ILevelableAttribute levelableBravery, 
            ILevelableAttribute levelableCharisma, ILevelableAttribute levelableConstitution, 
            ILevelableAttribute levelableCoordination, ILevelableAttribute levelableEndurance, 
            ILevelableAttribute levelableIntellect, ILevelableAttribute levelableQuickness, 
            ILevelableAttribute levelableStrength) {
            // No argument is checked for null; a null one fails only later, when its property or
            // level is read.
            LevelableAwareness = levelableAwareness;
            LevelableBravery = levelableBravery;
            LevelableCharisma = levelableCharisma;
            LevelableConstitution = levelableConstitution;
            LevelableCoordination = levelableCoordination;
            LevelableEndurance = levelableEndurance;
            LevelableIntellect = levelableIntellect;
            LevelableQuickness = levelableQuickness;
            LevelableStrength= levelableStrength;
        }
        
        /// <summary>
        /// These values are computed on each read, so a caller that needs a snapshot must copy them
        /// into an AttributeSetPlain or an AttributeSetRecord; AttributeSetListener hands this live
        /// object itself to its subscribers.
        /// </summary>
        public int Awareness => LevelableAwareness.GetLevel();
        public int Bravery => LevelableBravery.GetLevel();
        public int Charisma => LevelableCharisma.GetLevel();
        public int Constitution => LevelableConstitution.GetLevel();
        public int Coordination => LevelableCoordination.GetLevel();
        public int Endurance => LevelableEndurance.GetLevel();
        public int Intellect => LevelableIntellect.GetLevel();
        public int Quickness => LevelableQuickness.GetLevel();
        public int Strength => LevelableStrength.GetLevel();
        
        /// <summary>
        /// Setters are private and used only by the constructor, so the nine attribute objects stay
        /// the same for the life of the set; AttributeSetListener subscribes to exactly these
        /// objects.
        /// </summary>
        private ILevelableAttribute levelableAwareness;
        public ILevelableAttribute LevelableAwareness {
            get => levelableAwareness;
            private set => levelableAwareness = value;
        }
        
        private ILevelableAttribute levelableBravery;
        public ILevelableAttribute LevelableBravery {
            get => levelableBravery;
            private set => levelableBravery = value;
        }

        private ILevelableAttribute levelableCharisma;
        public ILevelableAttribute LevelableCharisma {
            get => levelableCharisma;
            private set => levelableCharisma = value;
        }

        private ILevelableAttribute levelableConstitution;
        public ILevelableAttribute LevelableConstitution {
            get => levelableConstitution;
            private set => levelableConstitution = value;
        }

        private ILevelableAttribute levelableCoordination;
        public ILevelableAttribute LevelableCoordination {
            get => levelableCoordination;
            private set => levelableCoordination = value;
        }

        private ILevelableAttribute levelableEndurance;
        public ILevelableAttribute LevelableEndurance {
            get => levelableEndurance;
            private set => levelableEndurance = value;
        }

        private ILevelableAttribute levelableIntellect;
        public ILevelableAttribute LevelableIntellect {
            get => levelableIntellect;
            private set => levelableIntellect = value;
        }

        private ILevelableAttribute levelableQuickness;
        public ILevelableAttribute LevelableQuickness {
            get => levelableQuickness;
            private set => levelableQuickness = value;
        }

        private ILevelableAttribute levelableStrength;
        public ILevelableAttribute LevelableStrength {
            get => levelableStrength;
            private set => levelableStrength = value;
        }
        
    }

}
