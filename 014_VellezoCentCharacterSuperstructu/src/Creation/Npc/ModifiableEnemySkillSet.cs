/*
 * Holds eight weapon and combat skill values behind the ISkillSet interface, with every property
 * settable so callers can adjust values after construction.
 */
using Vellezo.Cent.Characters.Skills;

namespace Vellezo.Cent.CharacterSuperstructure.Creation.Npc
{
    public class ModifiableEnemySkillSet : ISkillSet
    {
        /// <summary>
        /// The parameters run shortSword, shield, discipline, javelin, axeMace, longSword, polearm,
        /// unarmed. That differs from the property order below, so positional callers must follow
        /// this signature and not the property list.
        /// </summary>
        public ModifiableEnemySkillSet(int shortSword, int shield, int discipline, int javelin, int axeMace, int longSword, int polearm, int unarmed)
        {
            AxeMace = axeMace;
            Javelin = javelin;
            LongSword = longSword;
            Polearm = polearm;
            ShortSword = shortSword;
            Unarmed = unarmed;
            Shield = shield;
            Discipline = discipline;
        }
        public int AxeMace { get; set; }
        public int Javelin { get; set; }
        public int LongSword { get; set; }
        public int Polearm { get; set; }
        public int ShortSword { get; set; }
        public int Unarmed { get; set; }

        



        public int Shield { get; set; }
        public int Discipline { get; set; }
    }
}
