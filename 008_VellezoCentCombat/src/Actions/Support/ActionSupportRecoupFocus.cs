/*
 * Serves the recoup focus action for one performer: the number of actions it can spend and its
 * fatigue cost, both computed by inherited helpers from that fighter's current state.
 */
using Vellezo.Cent.Combat.Fighters;
using Vellezo.Cent.Combat.Actions.Support.Data;

namespace Vellezo.Cent.Combat.Actions.Support
{
    public class ActionSupportRecoupFocus : ActionSupport
    {
        IFighter performer;

        public ActionSupportRecoupFocus (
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
			return RecoupFocusFatigueCost (performer.Character.NonAbilityStats.Stance, performer.AttitudeStatus);
		}
    }
}
