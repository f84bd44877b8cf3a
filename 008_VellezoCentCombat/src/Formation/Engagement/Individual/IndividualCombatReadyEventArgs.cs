using System;
using Vellezo.Cent.Characters;

namespace Vellezo.Cent.Combat.Formation.Engagement.Individual
{
    /// <summary>
    /// The next duel is ready: the player's fighter and whether the duel may be skipped.
    /// </summary>
    public class IndividualCombatReadyEventArgs : EventArgs
    {
        private readonly bool canSkip;
        private readonly Character fightingCharacter;

        public IndividualCombatReadyEventArgs(bool canSkip, Character fightingCharacter)
        {
            this.canSkip = canSkip;
            this.fightingCharacter = fightingCharacter;
        }

        public bool CanSkip => canSkip;

        public Character FightingCharacter => fightingCharacter;
    }
}
