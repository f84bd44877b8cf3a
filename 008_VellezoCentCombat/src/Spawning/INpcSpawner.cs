using System.Collections.Generic;

namespace Vellezo.Cent.Combat.Spawning
{
    /// <summary>
    /// Makes the non-player characters that enter a combat on one side.
    /// </summary>
    public interface INpcSpawner
    {
        bool CanSpawnMore { get; }

        ICollection<CharacterForCombat> InitialSpawn();
        CharacterForCombat Spawn();
    }
}
