/*
 * Holds the references that a later save needs from a running battle: its id, both formations, the
 * double-lull map and the battle time. The persistence handler keeps one of these and builds a
 * saver from its properties, which return the same stored references.
 */
using System.Collections.Generic;

namespace Vellezo.Cent.Combat.Formation.Persistence
{
    public class BattlePersistenceData
    {
        private string battleId;
        private PlayerFightingUnit playerFormation;
        private EnemyFightingUnit enemyFormation;
        private IBattleTime battleTime;

        private Dictionary<int, bool> doubleLulls;

        public BattlePersistenceData(string battleId, PlayerFightingUnit playerFormation,
            EnemyFightingUnit enemyFormation, Dictionary<int, bool> doubleLulls, IBattleTime battleTime)
        {
            this.battleId = battleId;
            this.playerFormation = playerFormation;
            this.enemyFormation = enemyFormation;
            this.doubleLulls = doubleLulls;
            this.battleTime = battleTime;
        }

        public string BattleId => battleId;

        public PlayerFightingUnit PlayerFormation => playerFormation;

        public EnemyFightingUnit EnemyFormation => enemyFormation;

        public Dictionary<int, bool> DoubleLulls => doubleLulls;

        public IBattleTime BattleTime => battleTime;
    }
}
