/*
 * Holds four legionary skill values as plain settable properties, filled by the constructor and
 * changeable afterwards. TotalSkillSet reads them on every access as the base values before it
 * adds feature and backstory modifiers, so any later edit shows up in those totals.
 */
using Vellezo.Cent.Characters.Skills;

namespace Vellezo.Cent.CharacterSuperstructure.Creation
{
    public class ModifiableLegionarySkillSet : IReadableLegionarySkillSet
    {
        public ModifiableLegionarySkillSet(int discipline, int javelin, int shield, int shortSword)
        {
            Discipline = discipline;
            Javelin = javelin;
            Shield = shield;
            ShortSword = shortSword;
        }

        public int Discipline { get; set; }

        public int Javelin { get; set; }

        public int Shield { get; set; }

        public int ShortSword { get; set; }
    }
}
