namespace Vellezo.Cent.Characters.Skills
{
    /// <summary>
    /// Skills based on a progression table.
    /// </summary>
    public interface ICenturySkillSetLevelable : ICenturySkillSet
    {
        /// <summary>
        /// Engineering skill.
        /// </summary>
        ILevelableSkill LevelableEngineering { get; }

        /// <summary>
        /// Artillery skill.
        /// </summary>
        ILevelableSkill LevelableArtillery { get; }
    }
}
