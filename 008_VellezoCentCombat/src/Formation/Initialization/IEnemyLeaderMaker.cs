/*
 * Single factory method that produces the enemy FormationLeaderNpc.
 */
using Vellezo.Cent.Combat.Formation.NpcSpawning;

namespace Vellezo.Cent.Combat.Formation.Initialization
{
    public interface IEnemyLeaderMaker
    {
        FormationLeaderNpc MakeEnemyLeader();
    }
}
