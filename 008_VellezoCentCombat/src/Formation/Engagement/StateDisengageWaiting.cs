/*
 * Announces the wait for disengagement on entry. Continue then sends the last engagement of a
 * battle to end-battle evaluation and any earlier engagement straight to StateDisengaged.
 */
namespace Vellezo.Cent.Combat.Formation.Engagement
{
    public class StateDisengageWaiting : IEngagementState
    {
        public void Enter(Engagement engagement)
        {
            engagement.OnWaitDisengage();
        }
        
        public void RecalculateProspect(Engagement engagement) {}

        public IEngagementState Continue(Engagement engagement)
        {
            if(engagement.IsLastEngagement)
            {
                return new StateEndBattleEvaluation();
            }
            else
            {
                return new StateDisengaged();
            }
        }
    }
}
