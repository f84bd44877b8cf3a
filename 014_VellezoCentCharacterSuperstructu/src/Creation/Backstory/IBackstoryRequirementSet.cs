/*
 * Requirements a backstory places on attributes. One method checks an attribute set against them;
 * the other formats each requirement for display using that attribute set.
 */
using System.Collections.Generic;
using Vellezo.Cent.CharacterSuperstructure.Creation.Formatters;
using Vellezo.Cent.Characters.Attributes;

namespace Vellezo.Cent.CharacterSuperstructure.Creation.Backstory
{
    public interface IBackstoryRequirementSet
    {
        IEnumerable<RequirementForDisplay> FormatRequirements(
            RequirementsFormatter formatter,
            IAttributeSet attributes
        );
        bool IsSatisfied(IAttributeSet attributes);
    }
}
