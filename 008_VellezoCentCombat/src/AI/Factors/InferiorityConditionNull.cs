/*
 * Inferiority check that never reports inferiority, so no inferiority penalty weight is ever
 * added.
 */
using Vellezo.Cent.Combat.Fighters;

namespace Vellezo.Cent.Combat.AI.Factors
{
    public class InferiorityConditionNull : IInferiorityCondition
    {
        public bool IsInferiority(IFighter performer, IFighter target)
        {
            return false;
        }
    }
}
