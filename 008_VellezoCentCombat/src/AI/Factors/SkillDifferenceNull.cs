/*
 * Skill difference that always returns 0, so skill never shifts the weight.
 */
using Vellezo.Cent.Combat.Fighters;

namespace Vellezo.Cent.Combat.AI.Factors
{
    public class SkillDifferenceNull : ISkillDifference
    {
        public int SkillDifference(IFighter performer, IFighter target)
        {
            return 0;
        }
    }
}
