namespace Vellezo.Cent.Combat.Formation.Engagement
{
    /// <summary>
    /// Checker for an early end of the battle.
    /// </summary>
    public class EarlyEndBattleChecker
    {
        private Engagement engagement;

        /// <summary>
        /// Initializes a new instance of the <see cref="EarlyEndBattleChecker"/> class.
        /// </summary>
        /// <param name="engagement">The engagement to check on.</param>
        public EarlyEndBattleChecker(Engagement engagement)
        {
            this.engagement = engagement;
        }

        /// <summary>
        /// Checks whether the next state will be an early end of battle.
        /// </summary>
        /// <param name="nonEndNextState">State that would be next if the battle is not ending early.</param>
        /// <returns>State that should be next considering potentially early end of the battle.</returns>
        public IEngagementState GetNextState(IEngagementState nonEndNextState)
        {
            // Player defeat is checked first, so if both sides are routed at once the player
            // loses.
            if (this.engagement.IsRoutedPlayer || this.engagement.IsPlayerCollapsedBySize)
            {
                return new StatePlayerDefeat();
            }
            else if (this.engagement.IsRoutedEnemy)
            {
                return new StateEnemyDefeat();
            }
            else
            {
                // Without an early end the caller's intended next state passes through unchanged.
                return nonEndNextState;
            }
        }
    }
}
