/*
 * Holds one candidate's id, name, attributes and two skill sets, current and potential, as
 * read-only values for display. The constructor stores the references it is given, and nothing in
 * the class changes them afterwards.
 */
using Vellezo.Cent.Characters.Attributes;
using Vellezo.Cent.Characters.Skills;

namespace Vellezo.Cent.CharacterSuperstructure.Creation.Century
{
    public class CandidateForDisplay
    {
        private readonly string id;
        private readonly string name;
        private readonly IAttributeSet attributes;
        private readonly IReadableLegionarySkillSet skillsCurrent;
        private readonly IReadableLegionarySkillSet skillsPotential;

        /// <summary>
        /// No argument is checked, so a null is stored and later returned by the matching property.
        /// </summary>
        public CandidateForDisplay(string id, string name, IAttributeSet attributes, IReadableLegionarySkillSet skillsCurrent,
            IReadableLegionarySkillSet skillsPotential)
        {
            this.id = id;
            this.name = name;
            this.attributes = attributes;
            this.skillsCurrent = skillsCurrent;
            this.skillsPotential = skillsPotential;
        }

        public string Id => id;
        public string Name => name;
        public IAttributeSet Attributes => attributes;
        public IReadableLegionarySkillSet SkillsCurrent => skillsCurrent;
        public IReadableLegionarySkillSet SkillsPotential => skillsPotential;
    }
}
