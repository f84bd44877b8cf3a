/*
 * Yields an integer skill difference between a performing fighter and a target.
 */
using Vellezo.Cent.Combat.Fighters;

namespace Vellezo.Cent.Combat.AI.Factors
{
    public interface ISkillDifference
    {
        int SkillDifference(IFighter performer, IFighter target);
    }
}
