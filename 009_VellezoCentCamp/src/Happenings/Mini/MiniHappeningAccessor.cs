/*
 * Bundles the state used to pace and limit random mini-happenings. It holds a tracker for
 * cooldown, recent types and empty turns, and two usage counters keyed by type code: one for
 * overall repeat limits and one for per-century limits. The getters return the live objects, which
 * callers change in place. ResetAll clears all three.
 */
using Vellezo.Cent.Common.Collections;

namespace Vellezo.Cent.Camp.Happenings.Mini
{
	public class MiniHappeningAccessor
	{
		private IMiniHappeningConfiguration miniHappeningSettings;
		private MiniHappeningTracker miniHappeningTracker;
		private UsageCounter<string> limitedUsageOverall;
		private UsageCounter<string> limitedUsageCentury;


		public MiniHappeningAccessor(IMiniHappeningConfiguration miniHappeningSettings)
		{
			this.miniHappeningSettings = miniHappeningSettings;
			miniHappeningTracker = new MiniHappeningTracker(miniHappeningSettings);
			limitedUsageOverall = new UsageCounter<string>();
			limitedUsageCentury = new UsageCounter<string>();
		}


		public MiniHappeningTracker GetMiniHappeningTracker()
		{
			return miniHappeningTracker;
		}

		public UsageCounter<string> GetLimitedUsageOverall()
		{
			return limitedUsageOverall;
		}

		public UsageCounter<string> GetLimitedUsageCentury()
		{
			return limitedUsageCentury;
		}


		public void ResetAll()
		{
			miniHappeningTracker.Reset();
			limitedUsageOverall.Reset();
			limitedUsageCentury.Reset();
		}
	}
}
