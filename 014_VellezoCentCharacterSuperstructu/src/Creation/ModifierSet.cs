/*
 * Serializable bundle of integer deltas (nine attributes, four skills, four potential skills and
 * money) that a designer sets in the Unity Inspector through private serialized fields. Code reads
 * the values only through the getters below. TotalAttributeSet and TotalSkillSet add the matching
 * field of every selected bonus feature's and backstory's set to the base values.
 * RequirementSet.IsSatisfiedWithoutModifiers subtracts one set to test requirements against the
 * values that were there before those modifiers applied.
 */
using UnityEngine;
using System;

namespace Vellezo.Cent.CharacterSuperstructure.Creation
{
    /// <summary>
    /// Serializable lets Unity store an instance inline inside whatever serialized object holds it,
    /// such as a feature or backstory definition.
    /// </summary>
    [Serializable]
    public class ModifierSet
    {
        /// <summary>
        /// Headers only group the fields in the Inspector; they have no effect at runtime.
        /// </summary>
        [Header("Attributes")]
        [SerializeField]
        private int awareness;
        [SerializeField]
        private int bravery;
        [SerializeField]
        private int charisma;
        [SerializeField]
        private int constitution;
        [SerializeField]
        private int coordination;
        [SerializeField]
        private int endurance;
        [SerializeField]
        private int intellect;
        [SerializeField]
        private int quickness;
        [SerializeField]
        private int strength;
        /// <summary>
        /// Current skill deltas, which TotalSkillSet reads when its IsPotential flag is false.
        /// </summary>
        [Header("Skills")]
        [SerializeField]
        private int shortSword;
        [SerializeField]
        private int shield;
        [SerializeField]
        private int javelin;
        [SerializeField]
        private int discipline;
        /// <summary>
        /// Potential skill deltas, which TotalSkillSet reads in place of the current ones when
        /// IsPotential is true; the two groups never mix in one total.
        /// </summary>
        [Header("Potential Skills")]
        [SerializeField]
        private int potentialShortSword;
        [SerializeField]
        private int potentialShield;
        [SerializeField]
        private int potentialJavelin;
        [SerializeField]
        private int potentialDiscipline;
        /// <summary>
        /// Money delta, exposed through Money.
        /// </summary>
        [Header("Money")]
        [SerializeField]
        private int money;

        /// <summary>
        /// No setters exist, so the values come only from serialized data; a field left unset in
        /// the Inspector stays 0 and adds nothing to any sum.
        /// </summary>
        public int Awareness
        {
            get
            {
                return awareness;
            }
        }

        public int Bravery
        {
            get
            {
                return bravery;
            }
        }

        public int Charisma
        {
            get
            {
                return charisma;
            }
        }

        public int Constitution
        {
            get
            {
                return constitution;
            }
        }

        public int Coordination
        {
            get
            {
                return coordination;
            }
        }

        public int Endurance
        {
            get
            {
                return endurance;
            }
        }

        public int Intellect
        {
            get
            {
                return intellect;
            }
        }

        public int Quickness
        {
            get
            {
                return quickness;
            }
        }

        public int Strength
        {
            get
            {
                return strength;
            }
        }

        public int ShortSword
        {
            get
            {
                return shortSword;
            }
        }

        public int Shield
        {
            get
            {
                return shield;
            }
        }

        public int Javelin
        {
            get
            {
                return javelin;
            }
        }

        public int Discipline
        {
            get
            {
                return discipline;
            }
        }

        public int PotentialShortSword
        {
            get
            {
                return potentialShortSword;
            }
        }

        public int PotentialShield
        {
            get
            {
                return potentialShield;
            }
        }

        public int PotentialJavelin
        {
            get
            {
                return potentialJavelin;
            }
        }

        public int PotentialDiscipline
        {
            get
            {
                return potentialDiscipline;
            }
        }

        public int Money
        {
            get
            {
                return money;
            }
        }
    }
}
