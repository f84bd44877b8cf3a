/*
 * Holds a performed momentum result between performing and applying it. Entering does nothing, so
 * the result waits for the next Continue to be handed to StateMomentumApplication.
 */
using Vellezo.Cent.Combat.Formation.Clash;

namespace Vellezo.Cent.Combat.Formation.Engagement
{
    public class StateMomentumExecuting : IEngagementState
    {
        private readonly ResultMomentum result;
		
        public StateMomentumExecuting(ResultMomentum result)
        {
            this.result = result;
        }
        
        public void Enter(Engagement engagement) {}
        
        public void RecalculateProspect(Engagement engagement) {}

        public IEngagementState Continue(Engagement engagement)
        {
            return new StateMomentumApplication(result);
        }
    }
}
