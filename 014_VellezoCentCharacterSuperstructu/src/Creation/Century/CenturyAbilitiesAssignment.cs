/*
 * Bundles a century's average attributes, its average legionary skills at start and at potential,
 * and its century-level skills at start and at potential. CenturyCreationSelection keeps this
 * object rather than its own references to the sets, and reads each set through it on every
 * property access. The setters are private, so which set is held cannot change after construction.
 */
using Vellezo.Cent.Characters.Attributes;
using Vellezo.Cent.Characters.Skills;

namespace Vellezo.Cent.CharacterSuperstructure.Creation.Century
{
    public class CenturyAbilitiesAssignment
    {
        private ModifiableAttributeSet averageAttributes;
        private ModifiableLegionarySkillSet averageSkillsInitial;
        private ModifiableLegionarySkillSet averageSkillsPotential;
        private ModifiableCenturySkillSet centurySkillsInitial;
        private ModifiableCenturySkillSet centurySkillsPotential;

        /// <summary>
        /// Assigns each set through its private setter; no argument is checked.
        /// </summary>
        public CenturyAbilitiesAssignment(ModifiableAttributeSet averageAttributes, ModifiableLegionarySkillSet averageSkillsInitial, ModifiableLegionarySkillSet averageSkillsPotential, ModifiableCenturySkillSet centurySkillsInitial, ModifiableCenturySkillSet centurySkillsPotential)
        {
            AverageAttributes = averageAttributes;
            AverageSkillsInitial = averageSkillsInitial;
            AverageSkillsPotential = averageSkillsPotential;
            CenturySkillsInitial = centurySkillsInitial;
            CenturySkillsPotential = centurySkillsPotential;
        }

        /// <summary>
        /// Exposed here as the modifiable type; CenturyCreationSelection hands the same value out
        /// as the read-only IAttributeSet.
        /// </summary>
        public ModifiableAttributeSet AverageAttributes
        {
            get => averageAttributes;
            private set { averageAttributes = value;
            }
        }

        public ModifiableLegionarySkillSet AverageSkillsInitial
        {
            get => averageSkillsInitial;
            private set { averageSkillsInitial = value;
            }
        }

        public ModifiableLegionarySkillSet AverageSkillsPotential
        {
            get => averageSkillsPotential;
            private set { averageSkillsPotential = value;
            }
        }

        public ModifiableCenturySkillSet CenturySkillsInitial
        {
            get => centurySkillsInitial;
            private set { centurySkillsInitial = value;
            }
        }

        public ModifiableCenturySkillSet CenturySkillsPotential
        {
            get => centurySkillsPotential;
            private set { centurySkillsPotential = value;
            }
        }
    }
}
