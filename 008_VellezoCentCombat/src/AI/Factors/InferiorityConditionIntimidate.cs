/*
 * Treats the performer as inferior for intimidation when its effective charisma is strictly below
 * the target's effective bravery; equal values do not count.
 */
using Vellezo.Cent.Combat.Fighters;
using Vellezo.Cent.Characters;

namespace Vellezo.Cent.Combat.AI.Factors
{
    public class InferiorityConditionIntimidate : IInferiorityCondition
    {
        public bool IsInferiority(IFighter performer, IFighter target)
        {
            return performer.Character.EffectiveAttributes.Charisma <
                   target.Character.EffectiveAttributes.Bravery;
        }
    }
}
