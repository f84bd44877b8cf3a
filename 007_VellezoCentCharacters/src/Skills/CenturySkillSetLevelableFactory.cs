/*
 * Builds a levelable century skill set, either new from a pair of initial and potential value sets
 * or restored from saved records. Both overloads pass artillery and engineering through the shared
 * LevelableAbilityFactory. Both then wrap the two resulting skills in a CenturySkillSetTrainable,
 * so either path yields the same type.
 */
using Vellezo.Cent.Characters.Abilities;

namespace Vellezo.Cent.Characters.Skills
{
    public class CenturySkillSetLevelableFactory
    {
        LevelableAbilityFactory levelableAbilityFactory;

        public CenturySkillSetLevelableFactory(LevelableAbilityFactory levelableAbilityFactory)
        {
            this.levelableAbilityFactory = levelableAbilityFactory;
        }

        public ICenturySkillSetLevelable MakeSkillSet(ICenturySkillSet initialValues, ICenturySkillSet potentialValues)
        {
            // Each skill pairs the initial and potential value of that same skill, read from the
            // two sets side by side.
            ILevelableSkill levelableArtillery = levelableAbilityFactory.MakeLevelableSkill(initialValues.Artillery, potentialValues.Artillery);
            ILevelableSkill levelableEngineering = levelableAbilityFactory.MakeLevelableSkill(initialValues.Engineering, potentialValues.Engineering);
            return new CenturySkillSetTrainable(levelableArtillery, levelableEngineering);
        }

        public ICenturySkillSetLevelable MakeSkillSet(LevelableCenturySkillRecordSet records)
        {
            // Each record carries its own potential value beside the level progress, so this
            // overload needs no separate potential set.
            ILevelableSkill levelableArtillery = levelableAbilityFactory.MakeLevelableSkill(records.Artillery);
            ILevelableSkill levelableEngineering = levelableAbilityFactory.MakeLevelableSkill(records.Engineering);
            return new CenturySkillSetTrainable(levelableArtillery, levelableEngineering);
        }
    }
}
