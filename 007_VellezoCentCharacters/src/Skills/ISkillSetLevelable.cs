namespace Vellezo.Cent.Characters.Skills
{
    /// <summary>
    /// Skills based on a progression table.
    /// </summary>
    public interface ISkillSetLevelable : ISkillSet
    {
        // primary
        ILevelableSkill LevelableJavelin { get; }
        /// <summary>
        /// Only these four skills are levelable.
        /// </summary>
        ILevelableSkill LevelableShortSword { get; }

        // shield
        ILevelableSkill LevelableShield { get; }

        // cognitive
        ILevelableSkill LevelableDiscipline { get; }
    }
}
