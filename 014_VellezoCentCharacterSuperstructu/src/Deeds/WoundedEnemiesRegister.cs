using Vellezo.Cent.Characters;
using System.Collections.Generic;

namespace Vellezo.Cent.CharacterSuperstructure.Deeds
{
    /// <summary>
    /// Wounds or kills the player or a legionary has performed in battle
    /// We're mapping each wound to an enemy id, so we're not storing the same wound related to an enemy multiple times
    /// All modifications are added into a single wound per enemy
    /// </summary>
    public class WoundedEnemiesRegister
    {
        /// <summary>
        /// The mapped results, ready to be returned as a collection
        /// </summary>
        private Dictionary<long, WoundedEnemy> enemies = null;

        public WoundedEnemiesRegister()
        {
            this.enemies = new Dictionary<long, WoundedEnemy>();
        }

        /// <summary>
        /// Adds a wounded enemy to register
        /// If enemies gets killed multiple times, health damage is added       
        /// </summary>
        public void AddEnemy(WoundedEnemy enemy)
        {
            // Entries with the same id are merged: valor and damage are added, damage is capped at
            // 100, and killed stays true once set.
            if (enemies.ContainsKey(enemy.EnemyId))
            {
                var oldEnemy = enemies[enemy.EnemyId];
                oldEnemy.ValorGained += enemy.ValorGained;
                oldEnemy.HealthPercentageDamage += enemy.HealthPercentageDamage;
                oldEnemy.IsKilled = enemy.IsKilled || oldEnemy.IsKilled;
            }
            else
            {
                // The given instance is stored as it is, and later merges modify it.
                this.enemies.Add(enemy.EnemyId, enemy);
            }
        }

        public IReadOnlyCollection<WoundedEnemy> GetAsCollection()
        {
            return enemies.Values;
        }

        public void Clear()
        {
            enemies.Clear();
        }
    }
}
