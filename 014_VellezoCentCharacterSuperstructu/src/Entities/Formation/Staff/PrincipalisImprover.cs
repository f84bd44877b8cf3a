/*
 * Tracks a principalis's accumulated progression and passes each change to its improvement
 * applier, which raises attributes in the bound attribute and skill sets.
 */
using Vellezo.Cent.Characters.Attributes;
using Vellezo.Cent.Characters.Skills;

namespace Vellezo.Cent.CharacterSuperstructure.Entities.Formation.Staff
{
    public class PrincipalisImprover
    {
        private IImprovementApplier improvementApplier;
        private IAttributeSetLevelable attributes;
        private ISkillSetLevelable skills;
        private int progression;
        
        public PrincipalisImprover(IImprovementApplier improvementApplier, IAttributeSetLevelable attributes, ISkillSetLevelable skills)
        {
            this.improvementApplier = improvementApplier;
            this.attributes = attributes;
            this.skills = skills;
            progression = 0;
        }
        
        public int Progression => progression;

        /// <summary>
        /// Sets the total without calling the applier, so a jump made this way triggers no
        /// attribute increases.
        /// </summary>
        public void InitProgressionTo(int progression)
        {
            this.progression = progression;
        }
        
        public void IncrementProgression(int increment)
        {
            // The old total is kept so the applier can detect threshold crossings between the two
            // values. Example: 8 plus 4 passes previous 8 and current 12.
            var previousProgression = progression;
            progression += increment;
            improvementApplier.ApplyImprovements(progression, previousProgression, attributes, skills);
        }

        /// <summary>
        /// The overview is built from the current total only.
        /// </summary>
        public OverviewImprovementApplier GetOverviewImprovements()
        {
            return improvementApplier.GetOverview(Progression);
        }
    }
}
