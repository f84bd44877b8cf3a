/*
 * Decides whether a character's four mental attributes meet a career backstory's three thresholds:
 * one for the highest value, one for the second-highest and one for the lowest. IsSatisfied
 * collects Awareness, Bravery, Charisma and Intellect into a list and requires all three checks to
 * pass. Localized descriptions of each threshold are exposed for display. Formatting goes through
 * the formatter's career-specific path instead of the plain minimum-requirements one.
 */
using Vellezo.Cent.Characters.Attributes;
using Vellezo.Cent.Common.Requirements;
using Vellezo.Cent.Localization;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Creation.Backstory

{
    public class BackstoryRequirementSetCareer:BackstoryRequirementSet, IBackstoryRequirementSet, IBackstoryRequirementSetCareer
    {

        [SerializeField]
        [Tooltip("Requirement for the highest mental Attribute")]
        private Requirement highestMentalAttribute;

        [SerializeField]
        [Tooltip("Requirement for two mental Attributes")]
        private Requirement twoMentalAttributes;

        [SerializeField]
        [Tooltip("Requirement for all mental Attributes")]
        private Requirement allMentalAttributes;

        [SerializeField]
        private LocalizableText highestMentalAttributeDescription;

        [SerializeField]
        private LocalizableText twoMentalAttributesDescription;

        [SerializeField]
        private LocalizableText allMentalAttributesDescription;

        public Requirement HighestMentalAttribute { get => highestMentalAttribute;  }

        public Requirement TwoMentalAttributes { get => twoMentalAttributes;  }

        public Requirement AllMentalAttributes { get => allMentalAttributes; }

        public override bool IsSatisfied(IAttributeSet attributes)
        {
            var mentalAttributes = GetMentalAttributes(attributes);
            return IsHighestSatisfied(mentalAttributes) && 
                IsTwoMentalAttributesSatisfied(mentalAttributes) && 
                IsAllMentalAttributesSatisfied(mentalAttributes);
        }

        /// <summary>
        /// Always returns exactly four values in a fixed order, so the ranking checks below always
        /// have a second element for ElementAt(1).
        /// </summary>
        public IEnumerable<int> GetMentalAttributes(IAttributeSet attributes)
        {
            List<int> mAttributes = new List<int>();
            mAttributes.Add(attributes.Awareness);
            mAttributes.Add(attributes.Bravery);
            mAttributes.Add(attributes.Charisma);
            mAttributes.Add(attributes.Intellect);
            return mAttributes;
        }

        public bool IsHighestSatisfied(IEnumerable<int> mentalAttributes)
        {
            return highestMentalAttribute.IsSatisfied(mentalAttributes.Max(ma => ma));
        }

        /// <summary>
        /// Sorts in descending order and takes index 1, so the threshold applies to the
        /// second-highest value. With Awareness 3, Bravery 5, Charisma 2 and Intellect 4 it tests
        /// 4. With a tie at the top, such as 5, 5, 2, 4, it tests 5.
        /// </summary>
        public bool IsTwoMentalAttributesSatisfied(IEnumerable<int> mentalAttributes)
        {
            return twoMentalAttributes.IsSatisfied(mentalAttributes.OrderByDescending(ma => ma).ElementAt(1));
        }

        /// <summary>
        /// The lowest value must pass, which means every mental attribute meets this threshold; in
        /// the example above it tests 2.
        /// </summary>
        public bool IsAllMentalAttributesSatisfied(IEnumerable<int> mentalAttributes)
        {
            return allMentalAttributes.IsSatisfied(mentalAttributes.Min());
        }

        public string GetHighestMentalAttributeDescription()
        {
            return highestMentalAttributeDescription.GetLocalizedText();
        }

        public string GetTwoMentalAttributesDescription()
        {
            return twoMentalAttributesDescription.GetLocalizedText();
        }

        public string GetAllMentalAttributesDescription()
        {
            return allMentalAttributesDescription.GetLocalizedText();
        }

        /// <summary>
        /// Passes this object itself, so the career formatter works from the thresholds this class
        /// exposes.
        /// </summary>
        public override IEnumerable<RequirementForDisplay> FormatRequirements(Formatters.RequirementsFormatter formatter, IAttributeSet attributes)
        {
            return formatter.FormatCareerRequirements(this, attributes);
        }


        void OnValidate()
        {
        }
    }
}
