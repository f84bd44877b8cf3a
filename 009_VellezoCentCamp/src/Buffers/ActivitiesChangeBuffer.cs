/*
 * Accumulates pending changes to four activity values and applies them in one step. The Assign
 * methods add signed variations to the register's running totals. Flush adds each total to its
 * score, or to the education tracker, and then resets the register. Until Flush is called, the
 * scores do not see any of the assigned changes.
 */
using Vellezo.Cent.Camp.Registers;
using Vellezo.Cent.Camp.Training;
using Vellezo.Cent.Common.General;

namespace Vellezo.Cent.Camp.Buffers
{
	public class ActivitiesChangeBuffer
	{
		private ActivitiesChangeRegister register;
		private RangedScore administrationQuality;
		private RangedScore nurturingQuality;
		private RangedScore dutiesQuality;
		private EducationTracker educationQuality;


		public ActivitiesChangeBuffer(
			ActivitiesChangeRegister register,
			RangedScore administrationQuality,
			RangedScore nurturingQuality,
			RangedScore dutiesQuality,
			EducationTracker educationQuality)
		{
			this.register = register;
			this.administrationQuality = administrationQuality;
			this.nurturingQuality = nurturingQuality;
			this.dutiesQuality = dutiesQuality;
			this.educationQuality = educationQuality;
		}


		public void AssignAdministration(int variation)
		{
			// Variations accumulate: calling with 3 and then with -1 leaves a net +2 for the next
			// Flush.
			register.Administration += variation;
		}

		public void AssignNurturing(int variation)
		{
			register.Nurturing += variation;
		}

		public void AssignDuties(int variation)
		{
			register.Duties += variation;
		}

		public void AssignEducation(int variation)
		{
			register.Education += variation;
		}


		/// <summary>
		/// Education goes through AddTraining instead of a Score addition. The register is reset
		/// only after all four values are applied, so a later Flush cannot add the same totals a
		/// second time.
		/// </summary>
		public void Flush()
		{
			administrationQuality.Score += register.Administration;
			nurturingQuality.Score += register.Nurturing;
			dutiesQuality.Score += register.Duties;
			educationQuality.AddTraining(register.Education);

			register.ResetAll();
		}
	}
}
