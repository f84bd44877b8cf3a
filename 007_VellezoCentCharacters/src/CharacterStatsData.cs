/*
 * Carries the stats inputs that a Character consumes in its constructor: raw attributes, skills,
 * and the factory that later builds the non-ability set and the health/morale monitor from
 * effective attributes.
 */
using Vellezo.Cent.Characters.Attributes;
using Vellezo.Cent.Characters.NonAbilities;
using Vellezo.Cent.Characters.Skills;

namespace Vellezo.Cent.Characters {
    public class CharacterStatsData : ICharacterStatsData {

        private readonly IAttributeSet attributes;


        private readonly ISkillSet skills;


        /// <summary>
        /// Character calls this twice, first for the non-ability set and then for the monitor.
        /// </summary>
        private readonly NonAbilityStatFactory nonAbilitiesSetFactory;


        public CharacterStatsData(IAttributeSet attributes, ISkillSet skills,
            NonAbilityStatFactory nonAbilitiesSetFactory) {
            this.attributes = attributes;
            this.skills = skills;
            this.nonAbilitiesSetFactory = nonAbilitiesSetFactory;

        }


        public IAttributeSet Attributes => attributes;


        public ISkillSet Skills => skills;


        public NonAbilityStatFactory NonAbilitiesSetFactory => nonAbilitiesSetFactory;
    }
}
