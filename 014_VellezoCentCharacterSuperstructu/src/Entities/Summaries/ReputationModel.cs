/*
 * Reads the player's reputation data through a PlayerAccessor on every property access; nothing is
 * cached.
 */
using System.Collections.Generic;

using Vellezo.Cent.CharacterSuperstructure.Entities.Accessors;
using Vellezo.Cent.CharacterSuperstructure.Sacrifice;
using Vellezo.Cent.Characters.Traits;
using Vellezo.Cent.Characters.Opinions;

namespace Vellezo.Cent.CharacterSuperstructure.Entities.Summaries {
    public class ReputationModel {
        private PlayerAccessor playerAccessor;
        private TraitInfluenceCalculator traitInfluenceCalculator;

        public ReputationModel(
            TraitInfluenceCalculator traitInfluenceCalculator,
            PlayerAccessor playerAccessor) {
            this.traitInfluenceCalculator = traitInfluenceCalculator;
            this.playerAccessor = playerAccessor;
        }

        public long PlayerId => playerAccessor.GetCharacter().Id;

        public OpinionSet Opinions => playerAccessor.GetOpinions();
        public TraitSet Traits => playerAccessor.GetTraits();
        /// <summary>
        /// Recomputed on each read from the current traits, so reading it twice runs the calculator
        /// twice.
        /// </summary>
        public TraitInfluence TraitInfluence => traitInfluenceCalculator.CalculateInfluence(Traits);
        /// <summary>
        /// Erected altars come from the player's previous-altars record.
        /// </summary>
        public IReadOnlyCollection<ErectedAltar> ErectedAltars => playerAccessor.GetPreviousAltars().Altars;
    }
}
