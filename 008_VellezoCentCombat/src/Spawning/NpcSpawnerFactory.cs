/*
 * Serializable spawn setup that MakeSpawner turns into a fresh NpcSpawner with a zero spawn count.
 * Each potentialSpawns entry becomes a SpawnedCombatCharacterMaker, in list order, and all of them
 * go to one CombatCharacterMakerSelector.
 */
using Vellezo.Cent.CharacterSuperstructure.Creation.Npc;
using Vellezo.Cent.Combat.Fighters;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Vellezo.Cent.Combat.Spawning
{
    [Serializable]
    public class NpcSpawnerFactory
    {
        [SerializeField]
        [Tooltip("Quantity to spawn in total. If 0, fighter will be respawned to replace the fallen until the end of the last rotation.")]
        private int quantity;

        [SerializeField]
        [Tooltip("How many will be used in combat at the same time")]
        private int firstLineSize;

        [SerializeField]
        private List<NpcSpawnData> potentialSpawns;

        public NpcSpawner MakeSpawner()
        {
            var potentialCharacters = new List<SpawnedCombatCharacterMaker>();
            foreach (var item in potentialSpawns)
            {
                // Each maker reads its NPC data and builds its NpcMaker here, once per MakeSpawner
                // call rather than once per spawned character.
                var npcMaker = new SpawnedCombatCharacterMaker(item.Index, item.Weight, item.NpcData);
                potentialCharacters.Add(npcMaker);
            }

            var maker = new CombatCharacterMakerSelector(potentialCharacters);
            var spawner = new NpcSpawner(quantity, firstLineSize, maker);
            return spawner;
        }
    }
}
