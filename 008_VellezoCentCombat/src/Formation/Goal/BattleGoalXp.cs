/*
 * Designer-set XP amounts, one for each goal outcome, stored as a Unity asset.
 * BattleGoalXpSelector chooses among them in this order: routed, disarrayed, total failure,
 * partial failure.
 */
namespace Vellezo.Cent.Combat.Formation.Goal
{
    using Vellezo.Cent.Combat.Formation.Battalions.Stats;
    using UnityEngine;

    /// <summary>
    /// Non-configurable represenation of Xp for battle goals.
    /// </summary>
    public class BattleGoalXp : ScriptableObject, IBattleGoalXp
    {
        [SerializeField]
        private int totalFailureXp;

        [SerializeField]
        private int partialFailureXp;

        [SerializeField]
        private int disarrayedEnemyXp;

        [SerializeField]
        private int routedEnemyXp;

        /// <inheritdoc/>
        public int TotalFailureXp => this.totalFailureXp;

        /// <inheritdoc/>
        public int PartialFailureXp => this.partialFailureXp;

        /// <inheritdoc/>
        public int DisarrayedEnemyXp => this.disarrayedEnemyXp;

        /// <summary>
        /// Takes precedence over DisarrayedEnemyXp when both outcomes hold.
        /// </summary>
        public int RoutedEnemyXp => this.routedEnemyXp;

        private void OnValidate()
        {
        }
    }
}
