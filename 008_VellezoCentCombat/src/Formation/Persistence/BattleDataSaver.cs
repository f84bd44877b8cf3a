/*
 * Turns a running battle into one SavedBattle snapshot. GetSaveData reads both formations, their
 * battalions, the battle time and the double-lull map. It converts each piece into a plain record
 * or list and passes them all to a single SavedBattle constructor. Enemy lines and player fighting
 * lines come from the formations' memento methods, and valor from the player's valor register.
 */
using System.Collections.Generic;
using Vellezo.Cent.CharacterSuperstructure.Entities;
using Vellezo.Cent.Characters.Inventory;
using Vellezo.Cent.Characters.NonAbilities;
using Vellezo.Cent.Combat.Formation.Battalions;
using Vellezo.Cent.Combat.Formation.Lull;
using Vellezo.Cent.Combat.Formation.NpcSpawning;
using Vellezo.Cent.Combat.Spawning;

namespace Vellezo.Cent.Combat.Formation.Persistence
{
    public class BattleDataSaver
    {
        private string battleId;
        /// <summary>
        /// Keyed by int; each key and flag pair is copied into the saved list as it stands.
        /// </summary>
        private Dictionary<int, bool> doubleLulls;
        private PlayerFightingUnit playerFormation;
        private EnemyFightingUnit enemyFormation;
        private IBattleTime battleTime;

        public BattleDataSaver(string battleId, Dictionary<int, bool> doubleLulls, PlayerFightingUnit playerFormation,
           EnemyFightingUnit enemyFormation, IBattleTime battleTime)
        {
            this.battleId = battleId;
            this.doubleLulls = doubleLulls;
            this.playerFormation = playerFormation;
            this.enemyFormation = enemyFormation;
            this.battleTime = battleTime;
        }

        public SavedBattle GetSaveData()
        {
            Battalion ourBattalion = playerFormation.Battalion;
            Battalion enemyBattalion = enemyFormation.Battalion;

            //List of double lulls
            List<(int, bool)> doubleLullList = new List<(int, bool)>();
            // Entries enter the list in the dictionary's enumeration order, and an empty map gives
            // an empty list rather than null.
            foreach (var lullMapKvp in doubleLulls)
            {
                doubleLullList.Add((lullMapKvp.Key, lullMapKvp.Value));
            }

            // Both sides store the same three battalion values: cohesion, threats suffered and the
            // freshly rotated flag.
            FormationStateRecord ourDataRecord = MakeFormationStateRecord(ourBattalion);
            FormationStateRecord enemyDataRecord = MakeFormationStateRecord(enemyBattalion);

            // Morale, fatigue and typical equipment are recorded for the enemy battalion only; the
            // player side saves its formation state record plus the encourage, fighting-line and
            // valor data below.
            MoraleRecord enemyMoraleRecord = new MoraleRecord(enemyBattalion.Unit.Morale);
            FatigueRecord enemyFatigueRecord = new FatigueRecord(enemyBattalion.Unit.Fatigue);
            InventoryRecord enemyInventoryRecord = new InventoryRecord(enemyBattalion.Unit.Inventory.TypicalEquipment);
            
            var enemyLeader = enemyFormation.Leader.Character;
            // The enemy leader is stored as a full NPC record with id, attributes, skills, morale,
            // fatigue, health and inventory, the same shape used for each reserve below.
            NpcRecord leaderRecord = new NpcRecord(enemyLeader.Id, enemyLeader.Attributes, enemyLeader.Skills,
                enemyLeader.NonAbilityStats.Morale, enemyLeader.NonAbilityStats.Fatigue, enemyLeader.NonAbilityStats.Health, 
                enemyLeader.Inventory);

            var enemyLines = enemyFormation.CreateEnemyLinesMemento();

            //Columns of enemy lines
            List<EnemyLinesForOpponentRecord> enemyLinesRecords = new List<EnemyLinesForOpponentRecord>();
            // One record per enemy column, pairing the column's key with its value from the
            // memento.
            foreach (var kvp in enemyLines.EnemyColumns)
            {
                EnemyLinesForOpponentRecord recordLine = new EnemyLinesForOpponentRecord(kvp.Key, kvp.Value);
                enemyLinesRecords.Add(recordLine);
            }

            //Records of the reserves in enemy lines
            List<NpcRecord> enemyReserveRecords = new List<NpcRecord>();
            foreach (var character in enemyLines.Reserves)
            {
                var representedCharacter = character.Character; 
                NpcRecord record = new NpcRecord(representedCharacter.Id, representedCharacter.Attributes,
                    representedCharacter.Skills, representedCharacter.NonAbilityStats.Morale, representedCharacter.NonAbilityStats.Fatigue,  representedCharacter.NonAbilityStats.Health, representedCharacter.Inventory);
                enemyReserveRecords.Add(record);
            }

            //Characters already encouraged.
            List<long> alreadyEncouragedCharacters = new List<long>();
            // Only entries flagged as already encouraged are saved, by CharId, so a register of
            // three entries with one encouraged yields a list holding one id.
            foreach (var indRegister in playerFormation.IndividualEncourageRegister)
            {
                if (indRegister.IsAlreadyEncouraged)
                {
                    alreadyEncouragedCharacters.Add(indRegister.CharId);
                }
            }

            //Fighting lines (for initial conditions in the context of the battle)
            var fightingLinesForInitCond = playerFormation.CreateFightingLinesMemento();
            
            //Valor of participants that has got valor yet
            var valorOfBattleParts = playerFormation.BattleValorRegister.ExtractCollection();

            // Arguments must follow the SavedBattle constructor's order. Only the people
            // distribution of the fighting-lines memento is kept, and the lull count is read from
            // the battle time at the moment of saving.
            return new SavedBattle(battleId, battleTime.LullCount, doubleLullList, ourDataRecord, enemyDataRecord,
                enemyMoraleRecord, enemyFatigueRecord, enemyInventoryRecord, leaderRecord, enemyLinesRecords,
                enemyReserveRecords, alreadyEncouragedCharacters, fightingLinesForInitCond.LinePeopleDistribution, valorOfBattleParts);
        }

        private FormationStateRecord MakeFormationStateRecord(Battalion battalion)
        {
            // Argument order is cohesion, threats suffered, then the freshly rotated flag.
            return new FormationStateRecord(battalion.BattalionStats.Cohesiveness.Cohesion,
                battalion.ThreatStatus.ThreatsSuffered, battalion.FreshlyRotated);
        }
    }
}
