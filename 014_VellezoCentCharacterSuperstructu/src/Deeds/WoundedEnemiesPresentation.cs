using System;
using System.Collections.Generic;
using System.Linq;

namespace Vellezo.Cent.CharacterSuperstructure.Deeds
{
    /// <summary>
    /// Presents an enemy registry, with enemies ordered by valor descending by default
    /// </summary>
    public class WoundedEnemiesPresentation
    {
        private List<WoundedEnemyPresentation> orderedWoundedEnemies = null;
        private int kills;

        /// <summary>
        /// The sort puts the most valor first, then kills before plain wounds, then names A to Z.
        /// For example, (5, wounded, "B") and (5, killed, "A") come out killed "A" first.
        /// </summary>
        public WoundedEnemiesPresentation(IReadOnlyCollection<WoundedEnemy> woundedEnemies)
        {
            var weps = new List<WoundedEnemyPresentation>();
            //Create wounded enemies presentations
            foreach (var woundedEnemy in woundedEnemies)
            {
                weps.Add(new WoundedEnemyPresentation(woundedEnemy));
            }
            
            var initialOrderedEnemies =
                from we in weps
                orderby we.ValorGained descending, we.IsKilled descending, we.DisplayName ascending
                select we;

            orderedWoundedEnemies = initialOrderedEnemies.ToList();
            // The kill count is taken from the source collection, which has one entry per enemy,
            // so it matches the length of the presented list.
            kills = woundedEnemies.Count(we => we.IsKilled);
        }

        /// <summary>
        /// The ordered, possibly empty, list of enemies
        /// </summary>
        public IReadOnlyCollection<WoundedEnemyPresentation> OrderedWoundedEnemies
        {
            get
            {
                return orderedWoundedEnemies;
            }
        }

        /// <summary>
        /// Number of kills inside the ordered enemies
        /// </summary>
        public int Kills
        {
            get
            {
                return kills;
            }
        }

        /// <summary>
        /// Number of only wounded enemies
        /// </summary>
        public int OnlyWounded
        {
            get
            {
                // Enemies that were only wounded: if there are 7 entries and 3 kills, this gives
                // 4.
                return orderedWoundedEnemies.Count - Kills;
            }
        }

        /// <summary>
        /// Total count of enemies, only wounded + kills
        /// </summary>
        public int TotalCount
        {
            get
            {
                return orderedWoundedEnemies.Count;
            }
        }
    }
}
