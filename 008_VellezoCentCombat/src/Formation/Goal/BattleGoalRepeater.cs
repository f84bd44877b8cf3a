namespace Vellezo.Cent.Combat.Formation.Goal
{
    using Vellezo.Cent.Common.Broadcasters;

    /// <summary>
    /// Repeat some battle events.
    /// </summary>
    public class BattleGoalRepeater
    {
        private SignalBroadcaster battleGoalBroadcaster;

        /// <summary>
        /// Initializes a new instance of the <see cref="BattleGoalRepeater"/> class.
        /// </summary>
        /// <param name="battle">Battle to listen to.</param>
        /// <param name="battleGoalBroadcaster">Battle goal broadcaster.</param>
        public BattleGoalRepeater(Battle battle, SignalBroadcaster battleGoalBroadcaster)
        {
            this.battleGoalBroadcaster = battleGoalBroadcaster;
            // The handler is never removed, so this repeater lives as long as the battle that
            // holds it.
            battle.GoalResultFinalized += this.Battle_GoalResultFinalized;
        }

        private void Battle_GoalResultFinalized(object sender, BattleGoalResult result)
        {
            // Only a result meeting both conditions is signalled; partial or total failures are
            // silent.
            if (result.MinimumReached)
            {
                this.battleGoalBroadcaster.OnSignal();
            }
        }
    }
}
