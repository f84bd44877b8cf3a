/*
 * Holds the two levelable century skills and also exposes their current levels as plain ints. Each
 * int is read from the skill's GetLevel on every access, so it tracks training, unlike the plain
 * snapshots.
 */
namespace Vellezo.Cent.Characters.Skills
{
    public class CenturySkillSetTrainable : ICenturySkillSetLevelable
    {
        public CenturySkillSetTrainable(
            ILevelableSkill levelableArtillery,
            ILevelableSkill levelableEngineering)
        {
            LevelableArtillery = levelableArtillery;
            LevelableEngineering = levelableEngineering;
        }

        public ILevelableSkill LevelableArtillery { get; private set; }
        public ILevelableSkill LevelableEngineering { get; private set; }

        public int Artillery => LevelableArtillery.GetLevel();
        public int Engineering => LevelableEngineering.GetLevel();
    }
}
