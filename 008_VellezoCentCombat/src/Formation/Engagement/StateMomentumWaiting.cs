/*
 * Starts a turn and prepares its momentum clash. On an enemy turn, the enemy first changes
 * commitment and picks a special order, so the prepared clash includes those choices. A
 * recalculation only re-prepares the clash, and Continue performs the momentum.
 */
namespace Vellezo.Cent.Combat.Formation.Engagement
{
    public class StateMomentumWaiting : IEngagementState
    {
        public void Enter(Engagement engagement)
        {
            engagement.StartTurn();
            if(!engagement.IsPlayerActive)
            {
                engagement.EnemyChangeCommitment();
                engagement.EnemyChooseSpecialOrder();
            }
            engagement.PrepareMomentumClash();
        }

        public void RecalculateProspect(Engagement engagement)
        {
            engagement.PrepareMomentumClash();
        }

        public IEngagementState Continue(Engagement engagement)
        {
            return new StateMomentumExecuting(engagement.PerformMomentum());
        }
    }
}
