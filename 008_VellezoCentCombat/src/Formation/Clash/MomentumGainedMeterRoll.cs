/*
 * Counts momentum as the number of successful rolls. The count is recomputed on each call, and an
 * empty roll set gives zero.
 */
using Vellezo.Cent.Common.Rng;
using System.Collections.Generic;
using System.Linq;

namespace Vellezo.Cent.Combat.Formation.Clash
{
	public class MomentumGainedMeterRoll : IMomentumGainedMeter
	{
		private readonly IEnumerable<RollResult> rolls;

		public MomentumGainedMeterRoll(
			IEnumerable<RollResult> rolls
		)
		{
			this.rolls = rolls;
		}

		public int MomentumGained()
		{
			return rolls.Where(r => r.IsSuccessful).Count();
		}
	}
}
