/*
 * Description texts for the six starting century skills, one per skill.
 */
namespace Vellezo.Cent.CharacterSuperstructure.Creation.Century
{
    public interface IInitialSkillsDescription
    {
        string Artillery { get; }
        string Discipline { get; }
        string Engineering { get; }
        string Javelin { get; }
        string Shield { get; }
        string ShortSword { get; }
    }
}
