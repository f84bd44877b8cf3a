/*
 * Tracks the penalty on a fighter who is intimidated and how many of its turns remain.
 * SetIntimidated overwrites any current penalty and duration and raises IntimidatedStarted. Each
 * of the fighter's TurnEnded events counts down, and reaching zero clears the penalty and raises
 * IntimidatedFinished.
 */
using System;

namespace Vellezo.Cent.Combat.Fighters.ActionStatus
{
    public class IntimidatePassiveTracker
    {
        private int remainingTurns;
        private int penalty;

        public event EventHandler IntimidatedStarted;
        public event EventHandler IntimidatedFinished;

        public int Penalty => penalty;

        public IntimidatePassiveTracker(IFighter fighter)
        {
            fighter.TurnEnded += Fighter_TurnEnded;
            remainingTurns = 0;
            penalty = 0;
        }

        public void SetIntimidated(int penalty, int duration)
        {
            remainingTurns = duration;
            this.penalty = penalty;
            IntimidatedStarted?.Invoke(this, null);
        }

        private void Fighter_TurnEnded(object sender, EventArgs e)
        {
            // With a duration of 2, the penalty holds through one turn end and clears on the
            // second. A duration of 0 or less is never counted down, so the penalty stays set.
            if (remainingTurns > 0)
            {
                remainingTurns--;

                if (remainingTurns == 0)
                {
                    penalty = 0;
                    IntimidatedFinished?.Invoke(this, null);
                }
            }
        }

    }
}
