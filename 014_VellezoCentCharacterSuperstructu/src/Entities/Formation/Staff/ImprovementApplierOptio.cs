/*
 * Improvement applier for the optio rank: progression raises charisma and awareness, each measured
 * against its own rate. The overview lists charisma first, then awareness. Their display names
 * come from the ability name retriever using the CHA and AWA keys.
 */
using System.Collections.Generic;
using Vellezo.Cent.Characters.Abilities;
using Vellezo.Cent.Characters.Attributes;
using Vellezo.Cent.Characters.Skills;

namespace Vellezo.Cent.CharacterSuperstructure.Entities.Formation.Staff
{
    public class ImprovementApplierOptio : ImprovementApplier
    {
        private IPrincipalisImprovementRate charismaImprovementRate;
        private IPrincipalisImprovementRate awarenessImprovementRate;
        
        /// <summary>
        /// The two rates may be different assets; the factory supplies them per rank.
        /// </summary>
        public ImprovementApplierOptio(IPrincipalisImprovementRate charismaImprovementRate, IPrincipalisImprovementRate awarenessImprovementRate, IAbilityNameRetriever abilityNameRetriever)
        {
            this.charismaImprovementRate = charismaImprovementRate;
            this.awarenessImprovementRate = awarenessImprovementRate;
            this.abilityNameRetriever = abilityNameRetriever;
        }
        
        /// <summary>
        /// Both attributes get the same current and previous totals. Only their rates differ, so
        /// they can cross improvement thresholds at different progression points. The skills
        /// argument is not used by this rank.
        /// </summary>
        public override void ApplyImprovements(int currentProgression, int previousProgression, IAttributeSetLevelable attributes, ISkillSetLevelable skills)
        {
            ApplyImprovement(currentProgression, previousProgression, attributes.LevelableCharisma, charismaImprovementRate);
            ApplyImprovement(currentProgression, previousProgression, attributes.LevelableAwareness, awarenessImprovementRate);
        }
        
        /// <summary>
        /// Each overview entry is computed independently from the single shared progression total.
        /// </summary>
        public override OverviewImprovementApplier GetOverview(int currentProgression)
        {
            var charismaOverview = MakeOverviewSingle(
                abilityNameRetriever.GetTranslatedName("CHA"),
                currentProgression, 
                charismaImprovementRate);

            var awarenessOverview = MakeOverviewSingle(
                abilityNameRetriever.GetTranslatedName("AWA"),
                currentProgression, 
                awarenessImprovementRate);

            // The order of this list fixes the order in which the entries are shown in the
            // overview.
            var singleImprovements = new List<OverviewSingleImprovement>();
            singleImprovements.Add(charismaOverview);
            singleImprovements.Add(awarenessOverview);
            
            return new OverviewImprovementApplier(singleImprovements);
        }
    }
}
