/*
 * Extension that turns a performance result into a WoundedEnemy record. The record holds the
 * opponent's name memento and id, the valor gained, the kill flag and the health percentage
 * damage. PerformanceResultApplier adds it to the player's or a century member's list.
 */
using Vellezo.Cent.CharacterSuperstructure.Deeds;
using Vellezo.Cent.CharacterSuperstructure.Entities;
using Vellezo.Cent.CharacterSuperstructure.Entities.Accessors;
using Vellezo.Cent.Combat.Performance;

namespace Vellezo.Cent.Combat.Performance.PostCombat
{
    internal static class PerformanceToWoundedEnemy
    {
        internal static WoundedEnemy MakeWoundedEnemy(this PerformanceResult performanceResult)
        {
            return new WoundedEnemy(
                performanceResult.Opponent.Character.CharacterNameContainer.CreateMemento(),
                performanceResult.OpponentId)
            {
                ValorGained = performanceResult.Valor,
                IsKilled = performanceResult.IsKilled,
                HealthPercentageDamage = performanceResult.HealthPercentageDamage,
            };
        }
    }
}
