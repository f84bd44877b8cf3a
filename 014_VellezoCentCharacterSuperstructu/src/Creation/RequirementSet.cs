/*
 * Holds one serialized Requirement for each of nine attributes. A set passes only when every
 * attribute's requirement passes. IsSatisfied checks the attributes exactly as given.
 * IsSatisfiedWithoutModifiers first subtracts a ModifierSet, so it tests whether the requirements
 * would still hold without those modifiers, such as the ones from the very feature or backstory
 * being checked.
 */
using Vellezo.Cent.Characters.Attributes;
using Vellezo.Cent.Common.Requirements;
using System;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Creation
{
    [Serializable]
    public class RequirementSet
    {
        /// <summary>
        /// The values come only from Unity serialization; there are no setters.
        /// </summary>
        [SerializeField]
        private Requirement strength;
        [SerializeField]
        private Requirement endurance;
        [SerializeField]
        private Requirement constitution;
        [SerializeField]
        private Requirement quickness;
        [SerializeField]
        private Requirement coordination;
        [SerializeField]
        private Requirement charisma;
        [SerializeField]
        private Requirement awareness;
        [SerializeField]
        private Requirement intellect;
        [SerializeField]
        private Requirement bravery;

        public Requirement Strength
        {
            get
            {
                return strength;
            }
        }

        public Requirement Endurance
        {
            get
            {
                return endurance;
            }
        }

        public Requirement Constitution
        {
            get
            {
                return constitution;
            }
        }

        public Requirement Quickness
        {
            get
            {
                return quickness;
            }
        }

        public Requirement Coordination
        {
            get
            {
                return coordination;
            }
        }

        public Requirement Charisma
        {
            get
            {
                return charisma;
            }
        }

        public Requirement Awareness
        {
            get
            {
                return awareness;
            }
        }

        public Requirement Intellect
        {
            get
            {
                return intellect;
            }
        }

        public Requirement Bravery
        {
            get
            {
                return bravery;
            }
        }

        /// <summary>
        /// Combines the nine checks with &amp;&amp;, so evaluation stops at the first requirement
        /// that fails and the later ones are not evaluated. It returns true only when all nine
        /// pass. A null attributes argument throws NullReferenceException.
        /// </summary>
        public bool IsSatisfied(IAttributeSet attributes)
        {
            if(Strength.IsSatisfied(attributes.Strength) &&
                Endurance.IsSatisfied(attributes.Endurance) &&
                Constitution.IsSatisfied(attributes.Constitution) &&
                Quickness.IsSatisfied(attributes.Quickness) &&
                Coordination.IsSatisfied(attributes.Coordination) &&
                Charisma.IsSatisfied(attributes.Charisma) &&
                Awareness.IsSatisfied(attributes.Awareness) &&
                Intellect.IsSatisfied(attributes.Intellect) &&
                Bravery.IsSatisfied(attributes.Bravery))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Subtracts each attribute's modifier before checking it. For example, a total Strength of
        /// 12 with a Strength modifier of 2 is tested as 10. An attribute the modifiers leave at 0
        /// is checked unchanged. The &amp;&amp; chain short-circuits just as in IsSatisfied. A null
        /// modifiers or attributes argument throws NullReferenceException.
        /// </summary>
        public bool IsSatisfiedWithoutModifiers(IAttributeSet attributes, ModifierSet modifiers)
        {
            if (Strength.IsSatisfied(attributes.Strength - modifiers.Strength) &&
                Endurance.IsSatisfied(attributes.Endurance - modifiers.Endurance) &&
                Constitution.IsSatisfied(attributes.Constitution - modifiers.Constitution) &&
                Quickness.IsSatisfied(attributes.Quickness - modifiers.Quickness) &&
                Coordination.IsSatisfied(attributes.Coordination - modifiers.Coordination) &&
                Charisma.IsSatisfied(attributes.Charisma - modifiers.Charisma) &&
                Awareness.IsSatisfied(attributes.Awareness - modifiers.Awareness) &&
                Intellect.IsSatisfied(attributes.Intellect - modifiers.Intellect) &&
                Bravery.IsSatisfied(attributes.Bravery - modifiers.Bravery))
            {
                return true;
            }

            return false;
        }
    }
}
