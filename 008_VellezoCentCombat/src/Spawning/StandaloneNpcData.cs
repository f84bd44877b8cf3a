/*
 * Abstract asset supplying the three inputs SpawnedCombatCharacterMaker reads at construction:
 * altering data, AI settings and standard NPC data.
 */
using Vellezo.Cent.CharacterSuperstructure.Creation.Npc;
using Vellezo.Cent.Combat.AI;
using UnityEngine;

namespace Vellezo.Cent.Combat.Spawning
{
    public abstract class StandaloneNpcData : ScriptableObject, IStandaloneNpcData
    {
        public abstract INpcAlteratingData AlteratingData { get; }
        public abstract IAIInitData AiSettings { get; }
        public abstract INpcStandardData GetStandardData();
    }
}
