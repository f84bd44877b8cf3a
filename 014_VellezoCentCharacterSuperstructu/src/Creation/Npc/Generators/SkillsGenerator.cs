/*
 * Builds pools of candidate values for eight skills around an average skill set. For each skill it
 * gets a generator from a ValueGeneratorFactory using that skill's ValueGeneratorData. That
 * generator produces values based on the matching field of averageSkills. The pools are packed
 * into a SkillValuesContainer for a distributor to split into individual skill sets. A skill with
 * no generator data yields its average repeated elementsToGenerate times.
 */
using Vellezo.Cent.Characters.Skills;
using System.Collections.Generic;

namespace Vellezo.Cent.CharacterSuperstructure.Creation.Npc.Generators
{
    public class SkillsGenerator
    {
        /// <summary>
        /// Per-skill generator settings; a null entry selects the factory's null generator for that
        /// skill.
        /// </summary>
        private ISkillsGeneratorData skillsGeneratorData;

        public SkillsGenerator(ISkillsGeneratorData skillsGeneratorData)
        {
            this.skillsGeneratorData = skillsGeneratorData;
        }

        /// <summary>
        /// Each pool is meant to hold elementsToGenerate values to match the count a distributor
        /// indexes by.
        /// </summary>
        public SkillValuesContainer GenerateSkills(ISkillSet averageSkills, int elementsToGenerate)
        {
            // A factory scoped to this call. Skills that share one ValueGeneratorData asset share
            // one cached generator, and nothing is cached across calls.
            var generatorFactory = new ValueGeneratorFactory(elementsToGenerate);
            var axeMaceValues = GenerateSkill(generatorFactory, skillsGeneratorData.AxeMaceGeneratorData, averageSkills.AxeMace);
            var longSwordValues = GenerateSkill(generatorFactory, skillsGeneratorData.LongSwordGeneratorData, averageSkills.LongSword);
            var polearmValues = GenerateSkill(generatorFactory, skillsGeneratorData.PolearmGeneratorData, averageSkills.Polearm);
            var shortSwordValues = GenerateSkill(generatorFactory, skillsGeneratorData.ShortSwordGeneratorData, averageSkills.ShortSword);
            var unarmedValues = GenerateSkill(generatorFactory, skillsGeneratorData.UnarmedGeneratorData, averageSkills.Unarmed);
            var shieldValues = GenerateSkill(generatorFactory, skillsGeneratorData.ShieldGeneratorData, averageSkills.Shield);
            var javelinValues = GenerateSkill(generatorFactory, skillsGeneratorData.JavelinGeneratorData, averageSkills.Javelin);
            var disciplineValues = GenerateSkill(generatorFactory, skillsGeneratorData.DisciplineGeneratorData, averageSkills.Discipline);
            return new SkillValuesContainer(
                axeMaceValues,
                longSwordValues,
                polearmValues,
                shortSwordValues,
                unarmedValues,
                shieldValues,
                javelinValues,
                disciplineValues);
        }

        /// <summary>
        /// For a skill whose data has a single interval covering the whole set, the result is
        /// elementsToGenerate values spread around averageSkill.
        /// </summary>
        private IEnumerable<int> GenerateSkill(ValueGeneratorFactory factory, ValueGeneratorData data, int averageSkill)
        {
            return factory.MakeGenerator(data).GenerateValues(averageSkill);
        }
    }
}
