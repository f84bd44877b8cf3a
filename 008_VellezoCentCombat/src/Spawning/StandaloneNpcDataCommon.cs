/*
 * NPC data fully set in the inspector. Each property returns the assigned asset itself, so every
 * maker built from this object gets the same standard data instance, and nothing is altered on the
 * way.
 */
using Vellezo.Cent.CharacterSuperstructure.Creation.Npc;
using Vellezo.Cent.Combat.AI;
using UnityEngine;

namespace Vellezo.Cent.Combat.Spawning
{
    [CreateAssetMenu(fileName = "Standalone Combat Npc", menuName = "Cent/Creation/NonPlayer/Standalone Combat Npc Data")]
    public class StandaloneNpcDataCommon : StandaloneNpcData
    {
        [SerializeField]
        private NpcAlteratingData alteratingData;
        [SerializeField]
        private NpcStandardData standardData;
        [SerializeField]
        private AIInitData aiSettings;
        
        public override INpcAlteratingData AlteratingData => this.alteratingData;
        public override IAIInitData AiSettings => this.aiSettings;

        public override INpcStandardData GetStandardData() => this.standardData;

        private void OnValidate()
        {
        }
    }
}
