/*
 * Answers whether a performing fighter counts as inferior to a target fighter.
 */
using Vellezo.Cent.Combat.Fighters;

namespace Vellezo.Cent.Combat.AI.Factors
{
    public interface IInferiorityCondition
    {
        bool IsInferiority(IFighter performer, IFighter target);
    }
}
