/*
 * Reads the four legionary skills: discipline, javelin, shield and short sword.
 */
namespace Vellezo.Cent.Characters.Skills
{
    public interface IReadableLegionarySkillSet
    {
        int Discipline { get; }
        int Javelin { get; }
        int Shield { get; }
        int ShortSword { get; }
    }
}
