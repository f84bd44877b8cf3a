/*
 * Abstract Unity asset base for backstory requirements. Subclasses decide whether an attribute set
 * satisfies them and turn them into display rows using the given formatter.
 */
using System.Collections.Generic;
using Vellezo.Cent.Characters.Attributes;
using Vellezo.Cent.CharacterSuperstructure.Creation.Formatters;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Creation.Backstory
{
    public abstract class BackstoryRequirementSet : ScriptableObject, IBackstoryRequirementSet
    {
        public abstract bool IsSatisfied(IAttributeSet attributes);

        public abstract IEnumerable<RequirementForDisplay> FormatRequirements(RequirementsFormatter formatter, IAttributeSet attributes);
    }
}
