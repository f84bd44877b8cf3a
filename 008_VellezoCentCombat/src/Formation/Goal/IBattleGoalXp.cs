/*
 * Four read-only experience amounts, one each for total failure, partial failure, a disarrayed
 * enemy and a routed enemy.
 */
using JetBrains.Annotations;

namespace Vellezo.Cent.Combat.Formation.Goal
{
    public interface IBattleGoalXp
    {
        [UsedImplicitly] int TotalFailureXp { get; }
        [UsedImplicitly] int PartialFailureXp { get; }
        [UsedImplicitly] int DisarrayedEnemyXp { get; }
        [UsedImplicitly] int RoutedEnemyXp { get; }
    }
}
