/*
 * Hands out combat NPCs one at a time, counting every spawn so the selector can pick a maker by
 * spawn number.
 */
using System.Collections.Generic;
using Vellezo.Cent.Combat.Fighters;

namespace Vellezo.Cent.Combat.Spawning
{
    public class NpcSpawner : INpcSpawner
    {
        private readonly int quantity;
        private readonly int firstLineSize;
        private readonly CombatCharacterMakerSelector charSpawnerSelector;
        private int spawnedCount;


        public NpcSpawner(int quantity, int firstLineSize, CombatCharacterMakerSelector charSpawnerSelector)
        {
            this.quantity = quantity;
            this.firstLineSize = firstLineSize;
            this.charSpawnerSelector = charSpawnerSelector;
            this.spawnedCount = 0;
        }

        /// <summary>
        /// A quantity of 0 means no limit; with quantity 5, spawning stops being allowed once the
        /// count reaches 5.
        /// </summary>
        public bool CanSpawnMore => quantity == 0 || spawnedCount < quantity;
    
        /// <summary>
        /// Goes through Spawn, so the first line counts against quantity. CanSpawnMore is not
        /// checked here.
        /// </summary>
        public ICollection<CharacterForCombat> InitialSpawn()
        {
            var result = new List<CharacterForCombat>();
            for (int i = 0; i < firstLineSize; i++)
            {
                result.Add(Spawn());
            }

            return result;
        }
        
        public CharacterForCombat Spawn()
        {
            // The count is incremented first, so the first character is spawn number 1. Spawn
            // itself never checks CanSpawnMore.
            this.spawnedCount++;
            return charSpawnerSelector.SelectMaker(this.spawnedCount).Make();
        }
    }
}
