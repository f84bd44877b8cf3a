/*
 * Serves the defensive focus action for one performer, passing that fighter to inherited
 * ActionSupport helpers to get the actions to spend, the fatigue cost and the defensive
 * expectation satisfaction.
 */
using Vellezo.Cent.Combat.Fighters;
using Vellezo.Cent.Combat.Actions.Support.Data;

namespace Vellezo.Cent.Combat.Actions.Support
{
    public class ActionSupportDefensiveFocus : ActionSupport
    {
        IFighter performer;

        public ActionSupportDefensiveFocus (
            IFighter performer,
            IActionSupportData settings
        ): base (
            settings
        )
        {
            this.performer = performer;
        }

        public IFighter Performer {
			get {
				return performer;
			}
		}

		public int GetActionsToSpend ()
		{
			return SpendableActions (performer);
		}

		public int GetFatigueCost ()
		{
			// Cost depends on the performer's current stance and attitude status.
			return 
				DefensiveFocusAttackedFatigueCost (performer.Character.NonAbilityStats.Stance, performer.AttitudeStatus);
		}

		public int PerformedExpectationsSatisfaction ()
		{
			return DefensiveExpectationsSatisfaction (performer.AttitudeStatus);
		}
    }
}
