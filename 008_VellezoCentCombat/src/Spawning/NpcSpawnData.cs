/*
 * One serialized entry in a spawn table: an optional spawn-order index, a selection weight
 * defaulting to 1, and the NPC data to build from. NpcSpawnerFactory turns each entry into a
 * SpawnedCombatCharacterMaker.
 */
using System;
using UnityEngine;

namespace Vellezo.Cent.Combat.Spawning
{
    [Serializable]
    public class NpcSpawnData
    {
        [SerializeField]
        [Tooltip("When spawning the character number n during a combat, the NpcSpawnData with index n will be used. If no character has index n, a random NpcSpawnData will be chosen among those with index 0, which means \"no index\"")]
        private int index;
        public int Index => index;
        
        [SerializeField]
        private float weight = 1;
        public float Weight => weight;
        
        [SerializeField]
        private StandaloneNpcData npcData;
        public StandaloneNpcData NpcData => npcData;
    }
}
