/*
 * Gives the protect-allies fatigue cost for one performer from that fighter's current stance and
 * attitude status through an inherited helper; Performer returns the same fighter.
 */
using Vellezo.Cent.Combat.Fighters;
using Vellezo.Cent.Combat.Actions.Support.Data;

namespace Vellezo.Cent.Combat.Actions.Support
{
    public class ActionSupportProtectAllies : ActionSupport
    {
        IFighter performer;

        public ActionSupportProtectAllies (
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

		public int GetFatigueCost ()
		{
			return 
				ProtectAlliesFatigueCost (performer.Character.NonAbilityStats.Stance, performer.AttitudeStatus);
		}
    }
}
