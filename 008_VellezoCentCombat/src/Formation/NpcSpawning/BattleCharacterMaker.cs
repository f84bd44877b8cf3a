/*
 * Builds combat-ready NPCs: a maker chosen by the constructor produces the Character, and Make
 * pairs it with AI action data built from the stored AI settings. The three constructors differ
 * only in where the NPC data comes from: a unit with a param factory, explicit standard and
 * alterating data, or data restored from a load.
 */
using Vellezo.Cent.Combat.Actions.Selectors;
using Vellezo.Cent.Combat.AI;
using Vellezo.Cent.Combat.Fighters;
using Vellezo.Cent.Combat.Spawning;
using Vellezo.Cent.CharacterSuperstructure.Creation.Npc;
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation;
using Vellezo.Cent.Characters;

namespace Vellezo.Cent.Combat.Formation.NpcSpawning {
    public class BattleCharacterMaker {
        private readonly IAIInitData aiSettings;

        private readonly INpcMaker npcMaker;

        public BattleCharacterMaker(MilitaryUnit unit, FormationNpcParamFactory npcParamFactory, IAIInitData aiSettings) {
            this.npcMaker = new NpcMaker(npcParamFactory.MakeStandardData(unit), npcParamFactory.NpcAlteratingData);

            this.aiSettings = aiSettings;
        }

        public BattleCharacterMaker(INpcStandardData standardData, INpcAlteratingData alteratingData, IAIInitData aiSettings) {
            this.npcMaker = new NpcMaker(standardData, alteratingData);

            this.aiSettings = aiSettings;
        }

        public BattleCharacterMaker(INpcStandardData standardDataFromLoad, IAIInitData aiSettings) {
            // Loaded data goes to NpcMakerLoad, which takes no alterating data.
            this.npcMaker = new NpcMakerLoad(standardDataFromLoad);

            this.aiSettings = aiSettings;
        }

        public CharacterForCombat Make() {
            Character character = this.npcMaker.MakeCharacter();
            
            // Each Make call builds a new action data object and selector factory, so characters
            // share only the settings object.
            FighterActionsData fighterActionsData = new FighterActionsData(new ActionSelectorFactoryAI(aiSettings));

            return new CharacterForCombat(character, fighterActionsData);
        }
    }
}
