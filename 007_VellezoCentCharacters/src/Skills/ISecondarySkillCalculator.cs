namespace Vellezo.Cent.Characters.Skills
{
    /// <summary>
    /// If a character can't use primary skills like sword's, his secondary skills are directly based off of the primary. This is the calculator for them.
    /// </summary>
    public interface ISecondarySkillCalculator
    {
        /// <summary>
        /// Each secondary skill is derived from the main skill value passed in.
        /// </summary>
        int SecondaryAxeMace(int mainSkill);
        int SecondaryLongSword(int mainSkill);
        int SecondaryPolearm(int mainSkill);
        int SecondaryUnarmed(int mainSkill);
    }
}
