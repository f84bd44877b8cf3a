/*
 * Rolls dice for an action with the sum of its modifier list as the bonus. TotalModifier is
 * recomputed on each read, so modifiers added after construction count in the next Roll.
 */
using Vellezo.Cent.Combat.Modifiers;
using Vellezo.Cent.Common.Rng;

namespace Vellezo.Cent.Combat.Actions.Rollers
{
    public class ActionRoller
    {
        private ModifierList modifiers;

        public ActionRoller(ModifierList modifiers)
        {
            this.modifiers = modifiers;
        }

        public int TotalModifier
        {
            get { return modifiers.GetTotal(); }
        }

        public ModifierList Modifiers
        {
            get { return modifiers; }
        }

        public RollResult Roll()
        {
            return RandomLocator.RandomGenerator.RollDice(TotalModifier);
        }
    }
}
