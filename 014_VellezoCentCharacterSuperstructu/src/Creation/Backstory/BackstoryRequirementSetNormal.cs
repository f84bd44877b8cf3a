/*
 * Backstory requirement set that hands both the satisfaction check and the display formatting to
 * one serialized RequirementSet, using the formatter's minimum-requirements path.
 */
using Vellezo.Cent.Characters.Attributes;
using System.Collections.Generic;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Creation.Backstory
{
    public class BackstoryRequirementSetNormal : BackstoryRequirementSet, IBackstoryRequirementSet
    {
        [SerializeField]
        private RequirementSet requirements;

        public override IEnumerable<RequirementForDisplay> FormatRequirements(Formatters.RequirementsFormatter formatter, IAttributeSet attributes)
        {
            return formatter.FormatMinRequirements(requirements, attributes);
        }

        /// <summary>
        /// The result comes entirely from the RequirementSet; this class adds no rules of its own.
        /// </summary>
        public override bool IsSatisfied(IAttributeSet attributes)
        {
            return requirements.IsSatisfied(attributes);
        }
    }
}
