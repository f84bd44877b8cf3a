/*
 * Treats the performer as inferior for tricks when its effective intellect is strictly lower than
 * the target's; a tie counts as not inferior.
 */
using Vellezo.Cent.Combat.Fighters;

namespace Vellezo.Cent.Combat.AI.Factors
{
    public class InferiorityConditionTrick : IInferiorityCondition
    {
        public bool IsInferiority(IFighter performer, IFighter target)
        {
            return GetIntellect(performer) < GetIntellect(target);
        }

        private int GetIntellect(IFighter fighter)
        {
            return fighter.Character.EffectiveAttributes.Intellect;
        }
    }
}
