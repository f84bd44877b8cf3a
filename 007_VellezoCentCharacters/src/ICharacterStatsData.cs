/*
 * Read-only source of a character's attributes and skills, plus the factory for its non-ability
 * stats.
 */
using Vellezo.Cent.Characters.Attributes;
using Vellezo.Cent.Characters.Skills;
using Vellezo.Cent.Characters.NonAbilities;

namespace Vellezo.Cent.Characters {
    public interface ICharacterStatsData {
        IAttributeSet Attributes { get; }
		ISkillSet Skills { get; }
		NonAbilityStatFactory NonAbilitiesSetFactory { get; }
    }
}
