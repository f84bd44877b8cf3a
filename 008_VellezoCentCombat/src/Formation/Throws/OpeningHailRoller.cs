/*
 * Turns modifier sets into one signed modifier and rolls dice with it through the shared generator
 * from RandomLocator. In contested rolls the second side's total is subtracted: totals of 5
 * against 3 roll with +2, and 3 against 5 roll with -2.
 */
using Vellezo.Cent.Common.Rng;

namespace Vellezo.Cent.Combat.Formation.Throws {
    public static class OpeningHailRoller {
        public static RollResult RollInitiative(HailInitiativeProspect modifiers) {
            return Roll(modifiers.PlayerModifiers.GetTotal() - modifiers.EnemyModifiers.GetTotal());
        }

        public static RollResult RollThrow(Vellezo.Cent.Combat.Modifiers.ModifierList modifiers) {
            return Roll(modifiers.GetTotal());
        }

        public static RollResult RollKills(HailKillsProspect modifiers) {
            return Roll(modifiers.AttackerModifiers.GetTotal() - modifiers.DefenderModifiers.GetTotal());
        }

        private static RollResult Roll(int rollModifier) {
            return RandomLocator.RandomGenerator.RollDice(rollModifier);
        }
    }
}
