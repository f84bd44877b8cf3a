/*
 * Turns a Champion's production data into a combat character by wrapping it in a
 * FormationNpcParamFactory and delegating to a BattleCharacterMaker tied to the champion's unit.
 * It is obsolete as an error, like Champion.
 */
using System;
using Vellezo.Cent.Combat.AI;
using Vellezo.Cent.Combat.Spawning;
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation;

namespace Vellezo.Cent.Combat.Formation.NpcSpawning {
    [Obsolete("No longer used for the same reason as Champion", true)]
    public class ChampionMaker {
        private float missingCohesionReq;

        private BattleCharacterMaker battleCharacterMaker;

        public ChampionMaker(Champion champion, MilitaryUnit unitOfBelonging, IAIInitData aiSettings) {
            FormationNpcParamFactory formationNpcParam = new FormationNpcParamFactory(champion.ChampionProductionData);

            this.battleCharacterMaker = new BattleCharacterMaker(unitOfBelonging, formationNpcParam, aiSettings);
        }

        /// <summary>
        /// Each call produces a new character from the same maker.
        /// </summary>
        public CharacterForCombat MakeChampionCharacter() {
            return battleCharacterMaker.Make();
        }
    }
}
