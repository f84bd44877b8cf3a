using System.Collections.Generic;
using System.Linq;
using Vellezo.Cent.Characters.Abilities;
using Vellezo.Cent.Characters.Attributes;
using Vellezo.Cent.Common.Requirements;
using Vellezo.Cent.Localization;
using UnityEngine;
using Vellezo.Cent.CharacterSuperstructure.Creation.Backstory;

namespace Vellezo.Cent.CharacterSuperstructure.Creation.Formatters
{
    /// <summary>
    /// Produces sets of Requirements that can be displayed to user
    /// </summary>
    public class RequirementsFormatter : ScriptableObject
    {
        /// <summary>
        /// For finding proper names for attributes and skills
        /// </summary>
        [SerializeField]
        private AbilityNamesSet abilityNames;
        
        [Tooltip("Text to show when there is no previously held position required for this rank")]
        [SerializeField]
        private LocalizableText noPrevServiceRequirement;

        /// <summary>
        /// Converts a requirement set containing minimum requirements to a list of short strings suited for a GUI display.
        ///
        /// Note: NOT the same as Attribute reqs (though they are equal in current implementation)
        /// </summary>
        /// <param name="requirements">Requirement data</param>
        /// <param name="attributes">Attribute Data</param>
        /// <returns>Prepared strings</returns>
        public IEnumerable<RequirementForDisplay> FormatMinRequirements(RequirementSet requirements, IAttributeSet attributes)
        {
            return FormatRequirements(requirements, attributes, RequirementType.AtLeast);
        }

        /// <summary>
        /// Converts a requirement set containing maximum requirements to a list of short strings suited for a GUI display.
        /// 
        /// Implementation is the same as Min Attributes Reqs (but not semantically identical)
        /// </summary>
        /// <param name="requirements">Requirement data</param>
        /// <param name="attributes">Attribute Data</param>
        /// <returns>Prepared strings</returns>
        public IEnumerable<RequirementForDisplay> FormatMaxRequirements(RequirementSet requirements, IAttributeSet attributes)
        {
            return FormatRequirements(requirements, attributes, RequirementType.AtMost);
        }

        /// <summary>
        /// Converts a set of requirements containing special mental attribute combinations into a list of short strings suited for a GUI display.
        /// </summary>
        /// <param name="requirements">Requirement data</param>
        /// <param name="attributes">Attribute Data</param>
        /// <returns>Prepared strings</returns>
        public IEnumerable<RequirementForDisplay> FormatCareerRequirements(IBackstoryRequirementSetCareer requirements, IAttributeSet attributes)
        {
            var res = new List<RequirementForDisplay>();

            var attrMental = requirements.GetMentalAttributes(attributes);

            //Highest Mental Attribute
            var descrHighestMental = requirements.GetHighestMentalAttributeDescription();
            var reqHighestMetal = requirements.HighestMentalAttribute.ReqValue;
            var satisfiedHighestMetal = requirements.IsHighestSatisfied(attrMental);
            res.Add(new RequirementForDisplay(descrHighestMental, reqHighestMetal, satisfiedHighestMetal));

            //Two Mental Attribute
            var descrTwoMetal = requirements.GetTwoMentalAttributesDescription();
            var reqTwoMental = requirements.TwoMentalAttributes.ReqValue;
            var satisfiedTwoMetal = requirements.IsTwoMentalAttributesSatisfied(attrMental);
            res.Add(new RequirementForDisplay(descrTwoMetal, reqTwoMental, satisfiedTwoMetal));

            //All Mental Attributes
            var descrAllMetal = requirements.GetAllMentalAttributesDescription();
            var reqAllMental = requirements.AllMentalAttributes.ReqValue;
            var satisfiedAllMetal = requirements.IsAllMentalAttributesSatisfied(attrMental);
            res.Add(new RequirementForDisplay(descrAllMetal, reqAllMental, satisfiedAllMetal));

            return res;
        }

        public PrevServiceRequirementForDisplay FormatPrevServiceRequirement(PreviousCareerRank previousCareerRank, PreviousCareer career)
        {
            if (previousCareerRank == null)
            {
                return new PrevServiceRequirementForDisplay(noPrevServiceRequirement.GetLocalizedText(), isSatisfied: true);
            }

            return new PrevServiceRequirementForDisplay(previousCareerRank.RankName, career.IsPreviouslyHeldRank(previousCareerRank));
        }

        /// <param name="reqType">Whether minimum or maximum values are assumed.</param>
        private IEnumerable<RequirementForDisplay> FormatRequirements(RequirementSet requirements, IAttributeSet attributes, RequirementType reqType)
        {
            var res = new List<RequirementForDisplay>();

            FormatRequirement(requirements.Awareness, "AWA", attributes.Awareness);
            FormatRequirement(requirements.Bravery, "BRV", attributes.Bravery);
            FormatRequirement(requirements.Charisma, "CHA", attributes.Charisma);
            FormatRequirement(requirements.Constitution, "CON", attributes.Constitution);
            FormatRequirement(requirements.Coordination, "CRD", attributes.Coordination);
            FormatRequirement(requirements.Endurance, "EDR", attributes.Endurance);
            FormatRequirement(requirements.Intellect, "INT", attributes.Intellect);
            FormatRequirement(requirements.Quickness, "QCK", attributes.Quickness);
            FormatRequirement(requirements.Strength, "STR", attributes.Strength);

            return res.OrderByDescending(r => r.Value);

            //Functions -------------------------------------------------------------

            void FormatRequirement(Requirement requirement, string abilityId, int realValue)
            {
                if (requirement.ReqValue > 0 && requirement.ReqType == reqType)
                {
                    var name = abilityNames.GetAbilityName(abilityId).TranslatedName;
                    var satisfied = requirement.IsSatisfied(realValue);

                    res.Add(new RequirementForDisplay(name, requirement.ReqValue, satisfied));
                }
            }
        }

#if UNITY_EDITOR
    private void OnValidate()
        {
        }
#endif
    }
}
