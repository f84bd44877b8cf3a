/*
 * Records the player's defeat on entry and then goes straight to StateDisengaged, skipping the
 * end-of-battle evaluation that follows an enemy defeat.
 */
namespace Vellezo.Cent.Combat.Formation.Engagement
{
    public class StatePlayerDefeat : IEngagementState
    {
        public void Enter(Engagement engagement)
        {
            engagement.OnPlayerDefeat();
        }
        
        public void RecalculateProspect(Engagement engagement) {}

        public IEngagementState Continue(Engagement engagement)
        {
            return new StateDisengaged();
        }
    }
}
