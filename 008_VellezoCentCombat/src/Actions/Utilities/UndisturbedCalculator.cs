/*
 * A performer counts as undisturbed exactly when its effects record no interaction with an enemy
 * last turn.
 */
using Vellezo.Cent.Combat.Fighters;

namespace Vellezo.Cent.Combat.Actions.Utilities
{
    public static class UndisturbedCalculator
    {
        public static bool IsUndisturbed(IFighter performer)
        {
            return !performer.Effects.HasInteractedEnemyLastTurn;
        }
    }
}
