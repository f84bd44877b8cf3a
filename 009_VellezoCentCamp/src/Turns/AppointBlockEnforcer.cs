/*
 * Copies the current turn's appoint-block tag onto the century people whenever EnforceBlock is
 * called.
 */
using Vellezo.Cent.CharacterSuperstructure.Entities.Accessors;

namespace Vellezo.Cent.Camp.Turns
{
    public class AppointBlockEnforcer
	{
		private CenturyAccessor centuryAccessor;
		private TurnTagInterpreter tagInterpreter;

		public AppointBlockEnforcer(CenturyAccessor centuryAccessor, TurnTagInterpreter tagInterpreter)
		{
			this.centuryAccessor = centuryAccessor;
			this.tagInterpreter = tagInterpreter;
		}

		public void EnforceBlock(CampTurn currentTurn)
		{
			// The flag is assigned rather than only ever set to true, so a turn without the tag
			// lifts a block left by an earlier turn.
			centuryAccessor.GetCenturyPeople().AppointBlocked = tagInterpreter.HasAppointBlocked(currentTurn);
		}
	}
}
