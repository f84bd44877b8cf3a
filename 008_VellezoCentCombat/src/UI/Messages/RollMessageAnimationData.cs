/*
 * Immutable bundle of everything a roll animation needs: the final active and antagonist roll
 * values, how long each roll animates, the pause after each, and the depictor told when each roll
 * starts and stops.
 */
using Vellezo.Cent.Combat.Actions.Outcome.Depictors;

namespace Vellezo.Cent.Combat.UI.Messages
{
    public class RollMessageAnimationData
    {
        private readonly int activeRoll;
        private readonly int antagonistRoll;
        private readonly float rollDuration;
        private readonly float pauseAfterRoll;
        private readonly IOutcomeDepictor depictor;

        /// <summary>
        /// Values are taken as given with no range check, so a roll duration of 0 skips the random
        /// phase.
        /// </summary>
        public RollMessageAnimationData(int activeRoll, int antagonistRoll, float rollDuration, float pauseAfterRoll,
            IOutcomeDepictor depictor)
        {
            this.activeRoll = activeRoll;
            this.antagonistRoll = antagonistRoll;
            this.rollDuration = rollDuration;
            this.pauseAfterRoll = pauseAfterRoll;
            this.depictor = depictor;
        }

        public int ActiveRoll => activeRoll;

        public int AntagonistRoll => antagonistRoll;

        public float RollDuration => rollDuration;

        public float PauseAfterRoll => pauseAfterRoll;

        public IOutcomeDepictor Depictor => depictor;
    }
}
