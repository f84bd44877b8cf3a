/*
 * Builds a legionary's levelable skill set, either new from two readable sets of initial and
 * potential values or restored from a LevelableSkillRecordSet. Both overloads turn discipline,
 * javelin, shield and short sword into levelable skills through the shared
 * LevelableAbilityFactory. They then hand the four skills to SkillSetTrainable, together with the
 * secondary skill calculator given at construction. Every set this factory makes gets that same
 * calculator instance.
 */
using Vellezo.Cent.Characters.Abilities;

namespace Vellezo.Cent.Characters.Skills
{
    public class SkillSetLevelableFactory
    {
        LevelableAbilityFactory levelableAbilityFactory;
        /// <summary>
        /// Passed unchanged into each SkillSetTrainable. Nothing in this factory calls it.
        /// </summary>
        ISecondarySkillCalculator secondarySkillsCalculator;

        public SkillSetLevelableFactory(
            LevelableAbilityFactory levelableAbilityFactory,
            ISecondarySkillCalculator secondarySkillsCalculator)
        {
            this.levelableAbilityFactory = levelableAbilityFactory;
            this.secondarySkillsCalculator = secondarySkillsCalculator;
        }

        public ISkillSetLevelable MakeSkillSet(IReadableLegionarySkillSet initialSkills, IReadableLegionarySkillSet potentialSkills)
        {
            ILevelableSkill levelableDiscipline = levelableAbilityFactory.MakeLevelableSkill(initialSkills.Discipline, potentialSkills.Discipline);
            ILevelableSkill levelableJavelin = levelableAbilityFactory.MakeLevelableSkill(initialSkills.Javelin, potentialSkills.Javelin);
            ILevelableSkill levelableShield = levelableAbilityFactory.MakeLevelableSkill(initialSkills.Shield, potentialSkills.Shield);
            ILevelableSkill levelableShortSword = levelableAbilityFactory.MakeLevelableSkill(initialSkills.ShortSword, potentialSkills.ShortSword);
            // The argument order discipline, javelin, shield, short sword must match
            // SkillSetTrainable's constructor. All four are ILevelableSkill, so a swapped pair
            // would still compile.
            return new SkillSetTrainable(levelableDiscipline, levelableJavelin, levelableShield, levelableShortSword, secondarySkillsCalculator);
        }

        public ISkillSetLevelable MakeSkillSet(LevelableSkillRecordSet skillRecords)
        {
            // Potential values come from the records themselves, so this overload takes no
            // potential set.
            ILevelableSkill levelableDiscipline = levelableAbilityFactory.MakeLevelableSkill(skillRecords.Discipline);
            ILevelableSkill levelableJavelin = levelableAbilityFactory.MakeLevelableSkill(skillRecords.Javelin);
            ILevelableSkill levelableShield = levelableAbilityFactory.MakeLevelableSkill(skillRecords.Shield);
            ILevelableSkill levelableShortSword = levelableAbilityFactory.MakeLevelableSkill(skillRecords.ShortSword);
            // Argument order matches the other overload exactly.
            return new SkillSetTrainable(levelableDiscipline, levelableJavelin, levelableShield, levelableShortSword, secondarySkillsCalculator);
        }
    }
}
