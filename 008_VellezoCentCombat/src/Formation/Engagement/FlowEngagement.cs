/*
 * Drives the engagement state machine. Each Continue asks the current state for its successor and
 * enters that successor. RecalculateProspect lets outside changes refresh the current state's
 * prepared clash without moving the flow.
 */
using Vellezo.Cent.Common.General;

namespace Vellezo.Cent.Combat.Formation.Engagement
{

    public class FlowEngagement : IContextFlow
    {
        private IEngagementState state;
        private Engagement engagement;
        
        /// <summary>
        /// Entering StateInitial does no work, so constructing the flow leaves the Engagement
        /// unchanged.
        /// </summary>
        public FlowEngagement(Engagement engagement)
        {
            this.engagement = engagement;
            state = new StateInitial();
            state.Enter(this.engagement);
        }

        public void Continue()
        {
            IEngagementState nextState = state.Continue(engagement);
            // A null next state, or the current state itself, keeps the current state without re-entering it.
            if(nextState != null && nextState != state)
            {
                state = nextState;
                state.Enter(engagement);
            }
        }
        
        public void RecalculateProspect()
        {
            state.RecalculateProspect(engagement);
        }
    }
}
