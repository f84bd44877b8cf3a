/*
 * Improvement applier for the signifer rank: progression raises bravery and awareness, each
 * measured against its own rate. The overview lists bravery first, then awareness. Their display
 * names come from the ability name retriever using the BRV and AWA keys.
 */
using System.Collections.Generic;
using Vellezo.Cent.Characters.Abilities;
using Vellezo.Cent.Characters.Attributes;
using Vellezo.Cent.Characters.Skills;

namespace Vellezo.Cent.CharacterSuperstructure.Entities.Formation.Staff
{
    public class ImprovementApplierSignifer : ImprovementApplier
    {
        private IPrincipalisImprovementRate braveryImprovementRate;
        private IPrincipalisImprovementRate awarenessImprovementRate;
        
        /// <summary>
        /// The two rates may be different assets; the factory supplies them per rank.
        /// </summary>
        public ImprovementApplierSignifer(IPrincipalisImprovementRate braveryImprovementRate, IPrincipalisImprovementRate awarenessImprovementRate, IAbilityNameRetriever abilityNameRetriever)
        {
            this.braveryImprovementRate = braveryImprovementRate;
            this.awarenessImprovementRate = awarenessImprovementRate;
            this.abilityNameRetriever = abilityNameRetriever;
        }
        
        /// <summary>
        /// Both attributes get the same current and previous totals. With equal rates they cross
        /// thresholds together. The skills argument is not used by this rank.
        /// </summary>
        public override void ApplyImprovements(int currentProgression, int previousProgression, IAttributeSetLevelable attributes, ISkillSetLevelable skills)
        {
            ApplyImprovement(currentProgression, previousProgression, attributes.LevelableBravery, braveryImprovementRate);
            ApplyImprovement(currentProgression, previousProgression, attributes.LevelableAwareness, awarenessImprovementRate);
        }
        
        /// <summary>
        /// Each overview entry is computed independently from the single shared progression total.
        /// </summary>
        public override OverviewImprovementApplier GetOverview(int currentProgression)
        {
            var braveryOverview = MakeOverviewSingle(
                abilityNameRetriever.GetTranslatedName("BRV"),
                currentProgression, 
                braveryImprovementRate);

            var awarenessOverview = MakeOverviewSingle(
                abilityNameRetriever.GetTranslatedName("AWA"),
                currentProgression, 
                awarenessImprovementRate);

            // The order of this list fixes the order in which the entries are shown in the
            // overview.
            var singleImprovements = new List<OverviewSingleImprovement>();
            singleImprovements.Add(braveryOverview);
            singleImprovements.Add(awarenessOverview);
            
            return new OverviewImprovementApplier(singleImprovements);
        }
    }
}
