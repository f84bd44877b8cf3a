/*
 * Takes a snapshot of an EnemyLinesDeployment's opponent columns and reserves. The constructor
 * builds a new dictionary, new column lists and a new reserve list, copying entries in order, so
 * later adds, removals or reorders in the source leave the snapshot as it was. The character
 * entries themselves are not cloned, so changes made inside a character show in both.
 */
using System.Collections.Generic;
using Vellezo.Cent.Combat.Spawning;

namespace Vellezo.Cent.Combat.Formation.NpcSpawning {
    public class EnemyLinesDeploymentMemento {
        private Dictionary<long, List<List<CharacterForCombat>>> enemyColumns;

        private List<CharacterForCombat> reserves;

        public EnemyLinesDeploymentMemento(Dictionary<long, List<List<CharacterForCombat>>> enemyColumns, List<CharacterForCombat> reserves) {
            this.enemyColumns = new Dictionary<long, List<List<CharacterForCombat>>>();
            this.reserves = new List<CharacterForCombat>();

            CopyColumns(enemyColumns);
            CopyReserves(reserves);
        }

        /// <summary>
        /// Returns the inner lists directly, so callers can change the snapshot through them.
        /// </summary>
        public Dictionary<long, List<List<CharacterForCombat>>> EnemyColumns => enemyColumns;

        public List<CharacterForCombat> Reserves => reserves;

        private void CopyColumns(Dictionary<long, List<List<CharacterForCombat>>> columnsToCopy) {
            foreach (KeyValuePair<long, List<List<CharacterForCombat>>> idWithColumns in columnsToCopy) {
                enemyColumns.Add(idWithColumns.Key, new List<List<CharacterForCombat>>());

                foreach (List<CharacterForCombat> column in idWithColumns.Value) {
                    List<CharacterForCombat> colCopy = new List<CharacterForCombat>();
                    enemyColumns[idWithColumns.Key].Add(colCopy);

                    colCopy.AddRange(column);
                }
            }
        }

        private void CopyReserves(List<CharacterForCombat> reservesToCopy) {
            foreach (CharacterForCombat reserve in reservesToCopy) {
                reserves.Add(reserve);
            }
        }
    }
}
