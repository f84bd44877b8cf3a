using Vellezo.Cent.Combat.Modifiers;
using Vellezo.Cent.Common.Rng;

namespace Vellezo.Cent.Combat.Formation.Engagement.Individual
{
    /// <summary>
    /// Threat and kill rolls: one dice roll with the modifiers' total.
    /// </summary>
    public static class FormationKillRoller
    {
        public static RollResult RollThreat(ModifierList modifiers)
        {
            return RandomLocator.RandomGenerator.RollDice(modifiers.GetTotal());
        }

        /// <summary>
        /// The bonus from the threats the defender has suffered is added to the modifiers.
        /// </summary>
        public static RollResult RollKill(ModifierList modifiers, int threatKillBonus)
        {
            return RandomLocator.RandomGenerator.RollDice(modifiers.GetTotal() + threatKillBonus);
        }
    }
}
