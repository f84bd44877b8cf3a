namespace Vellezo.Cent.Combat.Formation.AI
{
    /// <summary>
    /// Readonly fields, so a changed round or momentum only reaches the weighers through a newly
    /// built value.
    /// </summary>
    public struct EngagementSupportData
    {
        private readonly int round;
        private readonly int opponentMomentum;

        /// <summary>
        /// A small struct that just groups Engagement data needed for the AI. Will be readily updated
        /// </summary>
        /// <param name="round">Current Round</param>
        /// <param name="opponentMomentum">Nr of Momentum changes for the opponent in this engagement</param>
        public EngagementSupportData(int round, int opponentMomentum)
        {
            this.round = round;
            this.opponentMomentum = opponentMomentum;
        }

        public int Round
        {
            get
            {
                return round;
            }
        }

        public int OpponentMomentum
        {
            get
            {
                return opponentMomentum;
            }
        }
    }
}
