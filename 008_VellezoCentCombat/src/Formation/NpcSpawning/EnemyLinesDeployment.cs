/*
 * Tracks which enemy NPCs face each opposing character. Each opponent id gets
 * COLUMNS_PER_CHARACTER columns, and each column is a queue whose front entry is the enemy in the
 * first line; one reserve queue is shared by all opponents. Enemies are added in groups of three.
 * Rotate cycles every queue, Replace swaps a removed enemy for a reserve, and GetForOpponent
 * returns a random column's front. CreateMemento snapshots the list structure.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Vellezo.Cent.Combat.Spawning;
using Vellezo.Cent.Characters.NonAbilities;

namespace Vellezo.Cent.Combat.Formation.NpcSpawning {
    public class EnemyLinesDeployment {
        public const int COLUMNS_PER_CHARACTER = 3;

        /// <summary>
        /// Maps an opponent id to its columns; index 0 of each inner list is the first-line enemy,
        /// and later entries wait behind it.
        /// </summary>
        private Dictionary<long, List<List<CharacterForCombat>>> enemyColumns;

        /// <summary>
        /// Index 0 counts as first line in IsFirstLine and Rotate, while Replace draws from the
        /// end.
        /// </summary>
        private List<CharacterForCombat> reserves;

        public EnemyLinesDeployment() {
            this.enemyColumns = new Dictionary<long, List<List<CharacterForCombat>>>();
            this.reserves = new List<CharacterForCombat>();
        }

        /// <summary>
        /// Appends one enemy to each of the opponent's columns. For example, calls with [a,b,c] and
        /// then [d,e,f] give columns [a,d], [b,e] and [c,f], so a, b and c stand in the first line.
        /// </summary>
        public void AddEnemiesForOpponent(long opponentId, List<CharacterForCombat> enemiesToAdd) {
            if (enemiesToAdd.Count < COLUMNS_PER_CHARACTER) {
                throw new ArgumentException(string.Format("Wrong number of enemies added for opponent '{0}'", opponentId));
            }

            // Entries past index 2 are logged and dropped.
            if (enemiesToAdd.Count > COLUMNS_PER_CHARACTER) {
                UnityEngine.Debug.LogWarning(string.Format("Too many enemies have been added for opponent '{0}'. Those in excess will be ignored", opponentId));
            }

            if (!enemyColumns.ContainsKey(opponentId)) {
                enemyColumns[opponentId] = new List<List<CharacterForCombat>>();
                for (int i = 0; i < COLUMNS_PER_CHARACTER; i++) {
                    enemyColumns[opponentId].Add(new List<CharacterForCombat>());
                }
            }

            for (int i = 0; i < COLUMNS_PER_CHARACTER; i++) {
                CharacterForCombat enemy = enemiesToAdd[i];
                enemyColumns[opponentId][i].Add(enemy);
            }
        }

        public void AddReserve(CharacterForCombat reserve) {
            reserves.Add(reserve);
        }

        public bool IsFirstLine(long enemyId) {
            foreach (List<List<CharacterForCombat>> column in enemyColumns.Values) {
                foreach (List<CharacterForCombat> enemyArray in column) {
                    if (enemyArray.Count > 0
                            && enemyArray[0].Character.Id == enemyId) {
                        return true;
                    }
                }
            }

            if (reserves.Count > 0
                    && reserves[0].Character.Id == enemyId) {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Averages the fatigue level of the front enemy of every non-empty column across all
        /// opponents, with reserves excluded. Convert.ToInt32 rounds halves to even, so 2.5 gives
        /// 2. If no column holds anyone, Average throws InvalidOperationException.
        /// </summary>
        public int GetFirstLineFatigue() {
            return Convert.ToInt32(
                    this.enemyColumns.Values
                        .SelectMany(l => l)
                        .Where(n => n.Count > 0)
                        .Select(nl =>
                            nl[0].Character.NonAbilityStats.Fatigue.FatigueLevel())
                        .Average());
        }

        public CharacterForCombat GetForOpponent(long opponentId) {
            if (!enemyColumns.ContainsKey(opponentId)) {
                throw new ArgumentOutOfRangeException(
                        string.Format("Could not find enemies for Character with id '{0}'", opponentId));
            }

            // Picks one column at random; if that column is empty the method throws, even when
            // other columns still hold enemies.
            int lineNumber = Vellezo.Cent.Common.Rng.RandomLocator.RandomGenerator.RollInterval(0, 2);
            CharacterForCombat firstLineForOpponent = enemyColumns[opponentId][lineNumber].FirstOrDefault();
            if (firstLineForOpponent == null) {
                throw new ArgumentOutOfRangeException(
                        string.Format("No available enemy was found for Character with id '{0}'", opponentId));
            }

            return firstLineForOpponent;
        }

        /// <summary>
        /// Removes the given id from its column and moves the last reserve to the back of that
        /// column. Fatigue is copied between that reserve and reserveReplacement, and
        /// reserveReplacement is then appended to the reserves. Throws if no column holds the id,
        /// or if there are no reserves.
        /// </summary>
        public CharacterForCombat Replace(long toReplaceId, CharacterForCombat reserveReplacement) {
            List<CharacterForCombat> toReplaceColumn = GetColumnWithId(toReplaceId).column;

            toReplaceColumn.RemoveAll(en => en.Character.Id == toReplaceId);

            CharacterForCombat nextInLine = reserves.Last();
            reserves.Remove(nextInLine);

            toReplaceColumn.Add(nextInLine);

            FatigueCopier.CopyFatigue(nextInLine.Character.NonAbilityStats.Fatigue, reserveReplacement.Character.NonAbilityStats.Fatigue);
            reserves.Add(reserveReplacement);

            // Returns the column's new front. For a column [x,y], replacing x returns y, and the
            // incoming reserve waits behind it.
            return toReplaceColumn.First();
        }

        /// <summary>
        /// Moves the front of every non-empty column, and of the reserves, to the back, so the next
        /// enemy in each queue steps into the first line.
        /// </summary>
        public void Rotate() {
            foreach (List<List<CharacterForCombat>> column in enemyColumns.Values) {
                foreach (List<CharacterForCombat> enemyArray in column) {
                    if (enemyArray.Count > 0) {
                        CharacterForCombat first = enemyArray[0];
                        enemyArray.RemoveAt(0);
                        enemyArray.Add(first);
                    }
                }
            }

            if (reserves.Count > 0) {
                CharacterForCombat first = reserves[0];
                reserves.RemoveAt(0);
                reserves.Add(first);
            }
        }

        public List<CharacterForCombat> GetAllIndividualEnemies() {
            List<CharacterForCombat> enemies = new List<CharacterForCombat>();

            foreach (List<List<CharacterForCombat>> column in enemyColumns.Values) {
                foreach (List<CharacterForCombat> line in column) {
                    enemies.AddRange(line);
                }
            }

            foreach (CharacterForCombat reserve in reserves) {
                enemies.Add(reserve);
            }

            return enemies;
        }

        /// <summary>
        /// The memento copies the lists, so later Rotate or Replace calls leave it unchanged.
        /// </summary>
        public EnemyLinesDeploymentMemento CreateMemento() {
            return new EnemyLinesDeploymentMemento(enemyColumns, reserves);
        }

        private (long opponentId, List<CharacterForCombat> column) GetColumnWithId(long characterId) {
            foreach (var opponentWithColumns in enemyColumns) {
                foreach (List<CharacterForCombat> column in opponentWithColumns.Value) {
                    if (column.Any(c => c.Character.Id == characterId)) {
                        return (opponentWithColumns.Key, column);
                    }
                }
            }

            throw new ArgumentOutOfRangeException(string.Format("Could not find enemy with id '{0}'", characterId));
        }
    }
}
