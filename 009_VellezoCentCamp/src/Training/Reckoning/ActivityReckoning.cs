/*
 * Immutable result of one activity reckoning: the score reached, the opinion change derived from
 * it, and the score to reset to. The constructor always sets the reset score to zero.
 */
namespace Vellezo.Cent.Camp.Training.Reckoning
{
    public struct ActivityReckoning
    {
        readonly int scoreReached;
        readonly int scoreResetTo;
        readonly int opinionChange;

        public ActivityReckoning(int scoreReached, int opinionChange)
        {
            this.scoreReached = scoreReached;
            this.opinionChange = opinionChange;
            this.scoreResetTo = 0;
        }

        public int ScoreReached => scoreReached;
        public int ScoreResetTo => scoreResetTo;
        public int OpinionChange => opinionChange;
    }
}
