/*
 * Holds an NPC formation leader's combat character and troop opinion; the leader starts alive and
 * in the first line. Setting IsFirstLine raises FirstLineChanged on every assignment, even when
 * the value is unchanged, so listeners must tolerate repeated notices.
 */
using System;
using Vellezo.Cent.Combat.Spawning;
using Vellezo.Cent.Characters;

namespace Vellezo.Cent.Combat.Formation.NpcSpawning {
    public class FormationLeaderNpc : IFormationLeader {
        private CharacterForCombat enemyLeaderCharacter;

        private bool isAlive;
        private bool isFirstLine;
        
        private int troopOpinion;

        public event EventHandler FirstLineChanged; 

        public FormationLeaderNpc(CharacterForCombat enemyLeaderCharacter, int troopOpinion) {
            this.enemyLeaderCharacter = enemyLeaderCharacter;
            this.troopOpinion = troopOpinion;

            this.isAlive = true;
            this.isFirstLine = true;
        }

        public bool IsAlive => isAlive;

        public bool IsFirstLine {
            get => isFirstLine;
            set {
                isFirstLine = value;
                FirstLineChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public int TroopOpinion => this.troopOpinion;

        public CharacterForCombat EnemyLeaderCharacter => this.enemyLeaderCharacter;

        /// <summary>
        /// Reaches through to the Character inside the wrapped combat character.
        /// </summary>
        public Character Character => this.enemyLeaderCharacter.Character;
    }
}
