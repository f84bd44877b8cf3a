/*
 * Base class for rank-specific appliers that turn a principalis's accumulated progression into
 * attribute increases and into overview data for display. Subclasses call ApplyImprovement once
 * per attribute, each time with that attribute's own rate. They call MakeOverviewSingle to
 * describe that attribute's progress. All attributes receive the same progression numbers; each
 * rate decides its own step size and cap.
 */
using Vellezo.Cent.Characters.Abilities;
using Vellezo.Cent.Characters.Attributes;
using Vellezo.Cent.Characters.Skills;

namespace Vellezo.Cent.CharacterSuperstructure.Entities.Formation.Staff
{
    public abstract class ImprovementApplier : IImprovementApplier
    {
        /// <summary>
        /// Subclasses assign this in their constructors; the overview methods use it to translate
        /// ability keys.
        /// </summary>
        protected IAbilityNameRetriever abilityNameRetriever;

        public abstract void ApplyImprovements(int currentProgression, int previousProgression, IAttributeSetLevelable attributes, ISkillSetLevelable skills);
        public abstract OverviewImprovementApplier GetOverview(int currentProgression);
        
        /// <summary>
        /// Raises the attribute's base at most once per call, when previous and current progression
        /// fall into different multiples of ProgressionForImprovement. Current is capped at
        /// MaxProgression first. Example: step 10, max 30, previous 8, current 25 gives 0 and 2
        /// improvements, yet only one IncreaseBase happens in this call.
        /// </summary>
        protected void ApplyImprovement(int currentProgression, int previousProgression, ILevelableAttribute attribute, IPrincipalisImprovementRate attrImprovementRate)
        {
            // Zero or negative progression never earns an increase.
            if (currentProgression <= 0)
                return;
            if (currentProgression > attrImprovementRate.MaxProgression)
                currentProgression = attrImprovementRate.MaxProgression;
            
            // When the previous total already reached the cap, no increase remains to be earned.
            if (previousProgression >= attrImprovementRate.MaxProgression)
                return;
            
            var previousImprovements = previousProgression / attrImprovementRate.ProgressionForImprovement;
            var currentImprovements = currentProgression / attrImprovementRate.ProgressionForImprovement;

            if (currentImprovements > previousImprovements)
                attribute.IncreaseBase();
        }

        protected OverviewSingleImprovement MakeOverviewSingle(string abilityName, int currentProgression, IPrincipalisImprovementRate improvementRate)
        {
            // Example: step 10 and max 30 give 3 maximum improvements. Progression 17 shows 7 of
            // 10 towards the next increase with 1 gained. Progression 30 or more shows a full bar
            // with 3 gained.
            var maxImprovements = improvementRate.MaxProgression / improvementRate.ProgressionForImprovement;
            var attrOverview = new OverviewSingleImprovement(abilityName, improvementRate.ProgressionForImprovement, maxImprovements);
            
            if (currentProgression < improvementRate.MaxProgression)
            {
                attrOverview.CurrentProgression = currentProgression % improvementRate.ProgressionForImprovement;
                attrOverview.ImprovementsGained = currentProgression / improvementRate.ProgressionForImprovement;
            }
            else
            {
                attrOverview.CurrentProgression = attrOverview.TotalProgressionForImprovement;
                attrOverview.ImprovementsGained = attrOverview.MaxImprovements;    
            }

            return attrOverview;
        }
    }
}
