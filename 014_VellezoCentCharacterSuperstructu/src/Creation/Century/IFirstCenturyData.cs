/*
 * Starting data for the first century: its size, attribute values with one shared physical
 * attribute value, current and potential values for six skills, and descriptions of those skills.
 */
namespace Vellezo.Cent.CharacterSuperstructure.Creation.Century
{
    public interface IFirstCenturyData
    {
        int UnitSize { get; }
        int Artillery { get; }
        int Awareness { get; }
        int Bravery { get; }
        int Charisma { get; }
        int Discipline { get; }
        int Engineering { get; }
        int Intellect { get; }
        int Javelin { get; }
        int PhysicalAttribute { get; }
        int Shield { get; }
        int ShortSword { get; }
        int PotentialShortSword { get; }
        int PotentialShield { get; }
        int PotentialJavelin { get; }
        int PotentialDiscipline { get; }
        int PotentialEngineering { get; }
        int PotentialArtillery { get; }

        IInitialSkillsDescription SkillDescriptions { get; }
    }
}
