/*
 * Extends backstory requirements with three requirements on mental attributes: one on the highest,
 * one on two, and one on all of them, each with its description text. GetMentalAttributes extracts
 * the values from an attribute set, and the three Is methods test such a sequence.
 */
using System.Collections.Generic;
using Vellezo.Cent.Characters.Attributes;
using Vellezo.Cent.Common.Requirements;

namespace Vellezo.Cent.CharacterSuperstructure.Creation.Backstory
{
    public interface IBackstoryRequirementSetCareer : IBackstoryRequirementSet
    {
        Requirement HighestMentalAttribute { get; }
        Requirement TwoMentalAttributes { get; }
        Requirement AllMentalAttributes { get; }
        string GetAllMentalAttributesDescription();
        string GetHighestMentalAttributeDescription();
        IEnumerable<int> GetMentalAttributes(IAttributeSet attributes);
        string GetTwoMentalAttributesDescription();
        bool IsHighestSatisfied(IEnumerable<int> mentalAttributes);
        bool IsTwoMentalAttributesSatisfied(IEnumerable<int> mentalAttributes);
        bool IsAllMentalAttributesSatisfied(IEnumerable<int> mentalAttributes);
    }
}
