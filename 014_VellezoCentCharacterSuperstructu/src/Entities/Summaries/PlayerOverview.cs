/*
 * Collects the player's summary data from a PlayerAccessor in one pass in the constructor and
 * exposes it through read-only properties. The accessor itself is not kept.
 */
using Vellezo.Cent.CharacterSuperstructure.Entities.Accessors;
using Vellezo.Cent.CharacterSuperstructure.Finance;
using Vellezo.Cent.Characters;
using Vellezo.Cent.Characters.Attributes;
using Vellezo.Cent.Characters.NonAbilities;
using Vellezo.Cent.Characters.Opinions;
using Vellezo.Cent.Characters.Skills;
using Vellezo.Cent.Characters.Traits;

namespace Vellezo.Cent.CharacterSuperstructure.Entities.Summaries {
    public class PlayerOverview {
        private readonly Character character;
        private readonly IAttributeSetLevelable attributesLevelable;
        private readonly ISkillSetLevelable skillsLevelable;

        private readonly Stability moraleStability;

        private readonly TraitSet traits;
        private readonly OpinionSet opinions;

        private readonly ICenturionRank rank;

        /// <summary>
        /// Built once, from the wage and rank read at construction.
        /// </summary>
        private readonly CalculatedWage calculatedWage;

        public PlayerOverview(PlayerAccessor accessor) {
            character = accessor.GetCharacter();
            attributesLevelable = accessor.GetAttributesLevelable();
            skillsLevelable = accessor.GetSkillsLevelable();
            moraleStability = accessor.GetMoraleStability();
            traits = accessor.GetTraits();
            opinions = accessor.GetOpinions();
            // Rank is read before the wage because CalculatedWage is built from both the
            // accessor's wage and this rank.
            rank = accessor.GetRank();
            calculatedWage = new CalculatedWage(accessor.GetWage(), rank);
        }

        public Character Character => character;

        public IAttributeSetLevelable AttributesLevelable => attributesLevelable;
        public ISkillSetLevelable SkillsLevelable => skillsLevelable;

        public Stability MoraleStability => moraleStability;

        public TraitSet Traits => traits;
        public OpinionSet Opinions => opinions;

        public ICenturionRank Rank => rank;
        public CalculatedWage CalculatedWage => calculatedWage;
    }
}
