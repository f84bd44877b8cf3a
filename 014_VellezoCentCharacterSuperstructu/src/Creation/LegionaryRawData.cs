/*
 * Holds a legionary's name, attributes, and current and potential skill sets as given to the
 * constructor, plus a list of previous rank ids that starts empty and is filled by callers through
 * the exposed list. The getters return the stored references as they are, so any holder of this
 * object sees the same instances.
 */
using Vellezo.Cent.CharacterSuperstructure.Entities;
using Vellezo.Cent.Characters.Attributes;
using Vellezo.Cent.Characters.Skills;
using System.Collections.Generic;

namespace Vellezo.Cent.CharacterSuperstructure.Creation
{
    /// <summary>
    /// Raw data of a legionary before it's constructed
    /// This raw data can then be translated into features, before being used to instantiate the legionary
    /// </summary>
    public class LegionaryRawData
    {
        private readonly LegionaryName legionaryName;
        private readonly IAttributeSet attributes;
        private readonly IReadableLegionarySkillSet skillsCurrent;
        private readonly IReadableLegionarySkillSet skillsPotential;
        /// <summary>
        /// This is the only content that can change after construction, because the getter hands
        /// out the list itself and callers add ids to it directly.
        /// </summary>
        private readonly List<string> previousRankIds;

        public LegionaryRawData(LegionaryName legionaryName, IAttributeSet attributes,
            IReadableLegionarySkillSet skillsCurrent, IReadableLegionarySkillSet skillsPotential)
        {
            this.legionaryName = legionaryName;
            this.attributes = attributes;
            this.skillsCurrent = skillsCurrent;
            this.skillsPotential = skillsPotential;
            // The list starts empty so that PreviousRankIds is never null, even before any rank
            // has been added.
            previousRankIds = new List<string>();
        }

        public LegionaryName LegionaryName
        {
            get
            {
                return legionaryName;
            }
        }

        public IAttributeSet Attributes
        {
            get
            {
                return attributes;
            }
        }

        public IReadableLegionarySkillSet SkillsCurrent
        {
            get
            {
                return skillsCurrent;
            }
        }

        public IReadableLegionarySkillSet SkillsPotential
        {
            get
            {
                return skillsPotential;
            }
        }

        public List<string> PreviousRankIds
        {
            get
            {
                return previousRankIds;
            }
        }
    }
}
