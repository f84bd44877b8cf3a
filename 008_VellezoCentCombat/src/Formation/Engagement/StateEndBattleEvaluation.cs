/*
 * Starts the end-of-battle evaluation on entry. The next Continue always leads to StateDisengaged,
 * where the flow stays.
 */
namespace Vellezo.Cent.Combat.Formation.Engagement
{
    public class StateEndBattleEvaluation : IEngagementState
    {
        public void Enter(Engagement engagement)
        {
            engagement.OnEndBattleEvaluate();
        }

        public void RecalculateProspect(Engagement engagement) {}

        public IEngagementState Continue(Engagement engagement)
        {
            return new StateDisengaged();
        }
    }
}
