/*
 * Builds combat-ready NPCs from one spawn entry. The NPC data is read once at construction into an
 * NpcMaker and AI settings. Each Make call creates a new character wrapped with AI-driven action
 * data.
 */
using Vellezo.Cent.Combat.Fighters;
using Vellezo.Cent.Combat.Actions.Selectors;
using Vellezo.Cent.CharacterSuperstructure.Creation.Npc;
using System;
using Vellezo.Cent.Combat.AI;

namespace Vellezo.Cent.Combat.Spawning
{
    public class SpawnedCombatCharacterMaker
    {
        private readonly int index;
        private readonly float weight;
        private readonly IAIInitData aiSettings;
        private readonly NpcMaker npcMaker;

        public SpawnedCombatCharacterMaker(int index, float weight, StandaloneNpcData npcData)
        {
            this.index = index;
            this.weight = weight;
            this.aiSettings = npcData.AiSettings;
            this.npcMaker = new NpcMaker(npcData.GetStandardData(), npcData.AlteratingData);
        }

        public int Index => index;
        public float Weight => weight;

        public CharacterForCombat Make()
        {
            var character = npcMaker.MakeCharacter();
            // Each fighter gets its own selector factory and actions data; only the AI settings
            // object is shared between fighters from this maker.
            var factory = new ActionSelectorFactoryAI(aiSettings);
            var actionsData = new FighterActionsData(factory);
            var fighter = new CharacterForCombat(character, actionsData);
            return fighter;
        }
    }
}
