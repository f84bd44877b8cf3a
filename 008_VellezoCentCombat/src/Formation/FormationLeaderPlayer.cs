/*
 * Presents the player character as a formation leader that starts in the first line. It reports
 * troop opinion as the current level of the Troop opinion from the player's opinion set.
 */
using System;
using Vellezo.Cent.Characters;
using Vellezo.Cent.Characters.Opinions;

namespace Vellezo.Cent.Combat.Formation
{
    public class FormationLeaderPlayer : IFormationLeader
    {
        bool isFirstLine;
        readonly Character character;
        readonly ILevelableOpinion troopOpinion;

        public event EventHandler FirstLineChanged;


        public FormationLeaderPlayer(Character playerCharacter, OpinionSet playerOpinions)
        {
            this.character = playerCharacter;
            this.troopOpinion = playerOpinions.Troop;

            this.isFirstLine = true;
        }

        /// <summary>
        /// Always reports alive, whatever the character's health.
        /// </summary>
        public bool IsAlive
        {
            get { return true; }
        }

        public bool IsFirstLine
        {
            get { return this.isFirstLine; }
            // The event fires on every assignment, even when the value does not change.
            set 
            { 
                this.isFirstLine = value;
                this.FirstLineChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public int TroopOpinion
        {
            get { return this.troopOpinion.GetLevel(); }
        }

        public Character Character
        {
            get { return this.character; }
        }

    }
}
