/*
 * Produces the enemy side's setup as two read-only collections: EnemyLinesForOpponent entries for
 * the lines and CharacterForCombat entries for the reserves.
 */
using System.Collections.Generic;
using Vellezo.Cent.Combat.Formation.NpcSpawning;
using Vellezo.Cent.Combat.Spawning;

namespace Vellezo.Cent.Combat.Formation.Initialization
{
    public interface IEnemyLinesMaker
    {
        IReadOnlyCollection<EnemyLinesForOpponent> MakeEnemyLines();
        IReadOnlyCollection<CharacterForCombat> MakeReserves();
    }
}
