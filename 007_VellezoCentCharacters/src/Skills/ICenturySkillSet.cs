/*
 * Reads a character's artillery and engineering skill values.
 */
namespace Vellezo.Cent.Characters.Skills
{
    public interface ICenturySkillSet
    {
        int Artillery { get; }
        int Engineering { get; }
    }
}
