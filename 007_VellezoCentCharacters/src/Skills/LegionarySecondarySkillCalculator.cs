/*
 * Derives secondary weapon skills from a main skill value by scaling it with a per-weapon factor
 * taken from SkillsRelativeToShortSword.
 */
using Vellezo.Cent.Common.Utils;
using UnityEngine;

namespace Vellezo.Cent.Characters.Skills
{
    public class LegionarySecondarySkillCalculator : ISecondarySkillCalculator
    {
        readonly SkillsRelativeToShortSword skillsRelativeToShortSword;

        public LegionarySecondarySkillCalculator (SkillsRelativeToShortSword skillsRelativeToShortSword)
        {
            this.skillsRelativeToShortSword = skillsRelativeToShortSword;
        }

        public int SecondaryAxeMace(int mainSkill) => SecondarySkillVal(mainSkill, skillsRelativeToShortSword.AxeMace);
        public int SecondaryLongSword(int mainSkill) => SecondarySkillVal(mainSkill, skillsRelativeToShortSword.LongSword);
        public int SecondaryPolearm(int mainSkill) => SecondarySkillVal(mainSkill, skillsRelativeToShortSword.Polearm);
        public int SecondaryUnarmed(int mainSkill) => SecondarySkillVal(mainSkill, skillsRelativeToShortSword.Unarmed);

        /// <summary>
        /// The product of main skill and factor goes through MathHelper.AccurateFloor, and
        /// Mathf.Max lifts any result below 1 to 1. A secondary skill is therefore never below 1;
        /// for example, a main skill of 0 still gives 1 whatever the factor.
        /// </summary>
        int SecondarySkillVal(int mainSkillVal, float relativeValue) => Mathf.Max(MathHelper.AccurateFloor(mainSkillVal * relativeValue), 1);
    }
}
