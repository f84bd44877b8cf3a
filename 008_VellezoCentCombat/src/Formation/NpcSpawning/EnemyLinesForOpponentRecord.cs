/*
 * Serializable save form of one opponent's enemy columns, storing each enemy as an NpcRecord of
 * id, attributes, skills, morale, fatigue, health and inventory. The live-data constructor
 * regroups columns into lines. GetObjectData and the SerializationInfo constructor write and read
 * the opponent id and lines under fixed keys.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Vellezo.Cent.Combat.Spawning;
using Vellezo.Cent.CharacterSuperstructure.Entities;

namespace Vellezo.Cent.Combat.Formation.NpcSpawning {
    [Serializable]
    public class EnemyLinesForOpponentRecord : ISerializable {
        private long opponentId;
        private List<List<NpcRecord>> enemyLines;

        public EnemyLinesForOpponentRecord(long opponentId, IReadOnlyCollection<IReadOnlyCollection<CharacterForCombat>> enemyColumns) {
            this.opponentId = opponentId;
            this.enemyLines = new List<List<NpcRecord>>();
            
            // The line count comes from the first column. A null input yields no lines, an empty
            // non-null input throws in ElementAt(0), and every column must be at least as long as
            // the first.
            int linesNumber = enemyColumns?.ElementAt(0).Count ?? 0;
            // Transposes columns into lines: line k holds the k-th enemy of each column, so three
            // columns of two enemies become two lines of three records.
            for (int columnNumber = 0; columnNumber < linesNumber; columnNumber++) {
                List<NpcRecord> enemyLine = new List<NpcRecord>();
                this.enemyLines.Add(enemyLine);

                foreach (IReadOnlyCollection<CharacterForCombat> column in enemyColumns) {
                    Vellezo.Cent.Characters.Character enemyFightData = column.ElementAt(columnNumber).Character;
                    NpcRecord enemyRecord = new NpcRecord(enemyFightData.Id,
                        enemyFightData.Attributes, enemyFightData.Skills, enemyFightData.NonAbilityStats.Morale,
                        enemyFightData.NonAbilityStats.Fatigue, 
                        enemyFightData.NonAbilityStats.Health, enemyFightData.Inventory);
                    enemyLine.Add(enemyRecord);
                }
            }
        }

        public EnemyLinesForOpponentRecord(SerializationInfo info, StreamingContext context) {
            // These keys must match GetObjectData; renaming them stops existing saves from
            // loading.
            this.opponentId = info.GetInt64("opponent");
            this.enemyLines = (List<List<NpcRecord>>) info.GetValue("lines", typeof(List<List<NpcRecord>>));
        }

        public long OpponentId => this.opponentId;
        public IReadOnlyCollection<IReadOnlyCollection<NpcRecord>> EnemyLines => this.enemyLines.AsReadOnly();

        public void GetObjectData(SerializationInfo info, StreamingContext context) {
            info.AddValue("opponent", this.opponentId);
            info.AddValue("lines", this.enemyLines);
        }
    }
}
