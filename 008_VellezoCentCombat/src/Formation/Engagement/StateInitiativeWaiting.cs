/*
 * On entry, lets the enemy change commitment and then prepares the initiative. A recalculation
 * repeats only the preparation, so the enemy chooses just once per entry.
 */
namespace Vellezo.Cent.Combat.Formation.Engagement
{
    public class StateInitiativeWaiting : IEngagementState
    {
		public void Enter(Engagement engagement)
		{
			engagement.EnemyChangeCommitment();
			engagement.PrepareInitiative();
		}
		
        public void RecalculateProspect(Engagement engagement)
        {
            engagement.PrepareInitiative();
        }

        public IEngagementState Continue(Engagement engagement)
        {
            engagement.PerformInitiative();
            return new StateInitiativeExecuting();
        }
    }
}
