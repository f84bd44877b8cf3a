/*
 * Turns raw attribute and skill sets into levelable ones through the one LevelableAbilitiesMaker
 * given at construction. FinalizeTrainable bundles levelable attributes and legionary skills into
 * a TrainableEntity. FinalizeCenturyTrainable returns century skills on their own, with no entity
 * around them. CenturyCreator calls both on the same finalizer.
 */
using Vellezo.Cent.CharacterSuperstructure.Entities;
using Vellezo.Cent.Characters.Attributes;
using Vellezo.Cent.Characters.Skills;
using UnityEngine;
using Vellezo.Cent.Characters.Abilities;

namespace Vellezo.Cent.CharacterSuperstructure.Creation.Finalization
{
    /// <summary>
    /// Creates specific trainable entities with customizable formulae and parameters
    /// </summary>
    public class TrainableFinalizer
    {
        private LevelableAbilitiesMaker abilitiesMaker;

        public TrainableFinalizer(LevelableAbilitiesMaker abilitiesMaker)
        {
            this.abilitiesMaker = abilitiesMaker;
        }

        public TrainableEntity FinalizeTrainable(IAttributeSet baseAttributes, IReadableLegionarySkillSet initialSkills, IReadableLegionarySkillSet potentialSkills)
        {
            IAttributeSetLevelable attributesOut = abilitiesMaker.MakeAttributes(baseAttributes);
            // Initial and potential skills go to the maker together, which returns them as one
            // levelable skill set.
            ISkillSetLevelable skillsOut = abilitiesMaker.MakeSkills(initialSkills, potentialSkills);

            var res = new TrainableEntity(attributesOut, skillsOut);
            return res;
        }

        public ICenturySkillSetLevelable FinalizeCenturyTrainable(ICenturySkillSet skillsInitial, ICenturySkillSet skillsPotential)
        {
            return abilitiesMaker.MakeCenturySkills(skillsInitial, skillsPotential);
        }
    }
}
