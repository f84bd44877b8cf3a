/*
 * Serializable snapshot of a formation battle. It holds the identifier, elapsed time count and
 * double lull entries, both formation states, and the enemy's morale, fatigue and inventory. It
 * also holds the enemy leader, per-opponent enemy lines and reserves, encouraged people, the line
 * distribution and the valor register. One constructor takes all of this from live state, the
 * other reads it back through ISerializable, and GetObjectData writes it out; the two must stay in
 * step key for key.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Vellezo.Cent.Characters.Inventory;
using Vellezo.Cent.Characters.NonAbilities;
using Vellezo.Cent.Combat.Formation.NpcSpawning;
using Vellezo.Cent.CharacterSuperstructure.Entities;

namespace Vellezo.Cent.Combat.Formation.Persistence {
    [Serializable]
    public class SavedBattle : ISerializable {
        private string battleId;

        private int battleTimeCount;

        private IReadOnlyCollection<(int minute, bool lullReconsolidate)> doubleLulls;

        private FormationStateRecord statePlayer;
        private FormationStateRecord stateEnemy;
        private MoraleRecord moraleEnemy;
        private FatigueRecord fatigueEnemy;
        private InventoryRecord inventoryEnemy;

        private NpcRecord enemyLeader;

        private IReadOnlyCollection<EnemyLinesForOpponentRecord> enemyLinesForOpponents;
        private IReadOnlyCollection<NpcRecord> enemyLinesReserves;

        private IReadOnlyCollection<long> encouragedPersonIds;
        private IReadOnlyCollection<(long personId, int linesNumber)> linePeopleDistribution;

        private IReadOnlyCollection<(long personId, int valorRegistered)> valorRegister;

        /// <summary>
        /// Stores every argument by reference, with no checks or copying. Each collection passed
        /// here must be a List, because the deserializing constructor casts each one back to List
        /// and would throw InvalidCastException on another collection type after a round trip.
        /// </summary>
        public SavedBattle(string battleId, int battleTimeCount, IReadOnlyCollection<(int minute, bool lullReconsolidate)> doubleLulls,
            FormationStateRecord statePlayer, FormationStateRecord stateEnemy,
            MoraleRecord moraleEnemy, FatigueRecord fatigueEnemy,
            InventoryRecord inventoryEnemy,
            NpcRecord enemyLeader,
            IReadOnlyCollection<EnemyLinesForOpponentRecord> enemyLinesForOpponents,
            IReadOnlyCollection<NpcRecord> enemyLinesReserves,
            IReadOnlyCollection<long> encouragedPersonIds, IReadOnlyCollection<(long personId, int linesNumber)> linePeopleDistribution,
            IReadOnlyCollection<(long personId, int valorRegistered)> valorRegister) {
            this.battleId = battleId;
            this.battleTimeCount = battleTimeCount;

            this.doubleLulls = doubleLulls;

            this.statePlayer = statePlayer;
            this.stateEnemy = stateEnemy;
            this.moraleEnemy = moraleEnemy;
            this.fatigueEnemy = fatigueEnemy;
            this.inventoryEnemy = inventoryEnemy;

            this.enemyLeader = enemyLeader;

            this.enemyLinesForOpponents = enemyLinesForOpponents;
            this.enemyLinesReserves = enemyLinesReserves;

            this.encouragedPersonIds = encouragedPersonIds;
            this.linePeopleDistribution = linePeopleDistribution;

            this.valorRegister = valorRegister;
        }

        /// <summary>
        /// Reads each field under the key that GetObjectData wrote. A missing key makes
        /// SerializationInfo throw SerializationException, so a newly added field cannot be read
        /// from saves that lack it unless the read is guarded.
        /// </summary>
        public SavedBattle(SerializationInfo info, StreamingContext context) {
            // Key names differ from field names: battleId is stored as "code", battleTimeCount as
            // "elapsed" and enemyLeader as "leaderEnemy". Changing a key stops existing saves from
            // loading.
            this.battleId = info.GetString("code");
            this.battleTimeCount = info.GetInt32("elapsed");

            // Tuple element names are not part of the runtime type, so the unnamed List of tuples
            // matches the named tuples that were stored.
            this.doubleLulls = (List<(int, bool)>) info.GetValue("doubleLulls", typeof(List<(int, bool)>));

            this.statePlayer = (FormationStateRecord) info.GetValue("statePlayer", typeof(FormationStateRecord));
            this.stateEnemy = (FormationStateRecord) info.GetValue("stateEnemy", typeof(FormationStateRecord));
            this.moraleEnemy = (MoraleRecord) info.GetValue("moraleEnemy", typeof(MoraleRecord));
            this.fatigueEnemy = (FatigueRecord) info.GetValue("fatigueEnemy", typeof(FatigueRecord));
            this.inventoryEnemy = (InventoryRecord) info.GetValue("inventoryEnemy", typeof(InventoryRecord));

            this.enemyLeader = (NpcRecord) info.GetValue("leaderEnemy", typeof(NpcRecord));

            this.enemyLinesForOpponents = (List<EnemyLinesForOpponentRecord>) info.GetValue("enemyDeployment", typeof(List<EnemyLinesForOpponentRecord>));
            this.enemyLinesReserves = (List<NpcRecord>) info.GetValue("reserves", typeof(List<NpcRecord>));

            this.encouragedPersonIds = (List<long>) info.GetValue("encouraged", typeof(List<long>));
            // This "lines" key holds person-to-line-count pairs; it can share its name with the
            // key inside EnemyLinesForOpponentRecord because each SerializationInfo is separate.
            this.linePeopleDistribution = (List<(long, int)>) info.GetValue("lines", typeof(List<(long, int)>));
            this.valorRegister = (List<(long, int)>) info.GetValue("valorRegister", typeof(List<(long, int)>));
        }

        public string BattleId => battleId;

        public int BattleTimeCount => battleTimeCount;

        public IReadOnlyCollection<(int minute, bool lullReconsolidate)> DoubleLulls => doubleLulls;

        public FormationStateRecord StatePlayer => statePlayer;
        public FormationStateRecord StateEnemy => stateEnemy;

        public MoraleRecord MoraleEnemy => moraleEnemy;
        public FatigueRecord FatigueEnemy => fatigueEnemy;
        public InventoryRecord InventoryEnemy => inventoryEnemy;

        public NpcRecord EnemyLeader => enemyLeader;

        public IReadOnlyCollection<EnemyLinesForOpponentRecord> EnemyLinesForOpponents => enemyLinesForOpponents;
        public IReadOnlyCollection<NpcRecord> EnemyLinesReserves => enemyLinesReserves;

        public IReadOnlyCollection<long> EncouragedPersonIds => encouragedPersonIds;
        public IReadOnlyCollection<(long personId, int linesNumber)> LinePeopleDistribution => linePeopleDistribution;

        public IReadOnlyCollection<(long personId, int valorRegistered)> ValorRegister => valorRegister;

        /// <summary>
        /// Writes values as they are stored; the record types and tuple elements must themselves be
        /// serializable for the formatter to succeed.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context) {
            info.AddValue("code", this.battleId);
            info.AddValue("elapsed", this.battleTimeCount);

            info.AddValue("doubleLulls", this.doubleLulls);

            info.AddValue("statePlayer", this.statePlayer);
            info.AddValue("stateEnemy", this.stateEnemy);
            info.AddValue("moraleEnemy", this.moraleEnemy);
            info.AddValue("fatigueEnemy", this.fatigueEnemy);
            info.AddValue("inventoryEnemy", this.inventoryEnemy);

            info.AddValue("leaderEnemy", this.enemyLeader);
            
            info.AddValue("enemyDeployment", this.enemyLinesForOpponents);
            info.AddValue("reserves", this.enemyLinesReserves);

            info.AddValue("encouraged", this.encouragedPersonIds);
            info.AddValue("lines", this.linePeopleDistribution);
            info.AddValue("valorRegister", this.valorRegister);
        }
    }
}
