/*
 * Spawner for sides without reinforcements. It reports none left, returns an empty list initially,
 * and Spawn yields null.
 */
using Vellezo.Cent.Combat.Fighters;
using System.Collections.Generic;
using System.Linq;

namespace Vellezo.Cent.Combat.Spawning
{
    public class NpcSpawnerNull : INpcSpawner
    {
        public bool CanSpawnMore => false;
    
        public ICollection<CharacterForCombat> InitialSpawn()
        {
            return Enumerable.Empty<CharacterForCombat>().ToList();
        }

        public CharacterForCombat Spawn()
        {
            return null;
        }
    }
}
