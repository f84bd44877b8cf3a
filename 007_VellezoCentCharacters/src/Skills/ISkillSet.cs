/*
 * Reads skill values: six primary weapon skills, shield and discipline; ISkillSetLevelable adds
 * levelable handles for only four of them.
 */
namespace Vellezo.Cent.Characters.Skills
{
    public interface ISkillSet
    {
        // primary
        int AxeMace { get; }
        int Javelin { get; }
        int LongSword { get; }
        int Polearm { get; }
        int ShortSword { get; }
        int Unarmed { get; }

        // shield
        int Shield { get; }

        // cognitive
        int Discipline { get; }
    }
}
