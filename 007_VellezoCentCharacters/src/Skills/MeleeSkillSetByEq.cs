/*
 * Immutable trio of weapon skill, defense and discipline values fixed at construction; nothing
 * here computes them, callers supply the figures.
 */
namespace Vellezo.Cent.Characters.Skills
{
    public class MeleeSkillSetByEq
    {
        readonly int weaponSkill;
        readonly int defense;
        readonly int discipline;

        public MeleeSkillSetByEq(int weaponSkill, int defense, int discipline)
        {
            this.weaponSkill = weaponSkill;
            this.defense = defense;
            this.discipline = discipline;
        }

        public int WeaponSkill => weaponSkill;
        public int Defense => defense;
        public int Discipline => discipline;
    }
}
