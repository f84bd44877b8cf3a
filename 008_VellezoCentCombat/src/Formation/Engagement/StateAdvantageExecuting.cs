/*
 * Holds a performed advantage result between performing and applying it. Entering does nothing, so
 * the result is only applied on the next Continue, when it is handed to StateAdvantageApplication.
 */
using Vellezo.Cent.Combat.Formation.Clash;

namespace Vellezo.Cent.Combat.Formation.Engagement
{
    public class StateAdvantageExecuting : IEngagementState
    {
        private readonly ResultAdvantage result;

        public StateAdvantageExecuting(ResultAdvantage result)
        {
            this.result = result;
        }
        
        public void Enter(Engagement engagement) {}
        
        public void RecalculateProspect(Engagement engagement) {}

        public IEngagementState Continue(Engagement engagement)
        {
            return new StateAdvantageApplication(result);
        }
    }
}
