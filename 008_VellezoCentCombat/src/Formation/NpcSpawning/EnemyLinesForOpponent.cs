/*
 * Pairs an opponent id with the enemy columns facing it, exposed only through getters; the
 * collections are kept by reference, not copied.
 */
using System.Collections.Generic;
using Vellezo.Cent.Combat.Spawning;

namespace Vellezo.Cent.Combat.Formation.NpcSpawning {
    public class EnemyLinesForOpponent {
        private long opponentId;
        private IReadOnlyCollection<IReadOnlyCollection<CharacterForCombat>> enemyLines;

        public EnemyLinesForOpponent(long opponentId, IReadOnlyCollection<IReadOnlyCollection<CharacterForCombat>> enemyLines) {
            this.opponentId = opponentId;
            this.enemyLines = enemyLines;
        }

        public long OpponentId => this.opponentId;
        public IReadOnlyCollection<IReadOnlyCollection<CharacterForCombat>> EnemyLines => enemyLines;
    }
}
