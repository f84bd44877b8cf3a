/*
 * Pacing state for random mini-happenings. It holds a count of consecutive turns skipped by
 * chance, a cooldown of PauseAfterEvent length, and a LimitedSizeList of recent type codes sized
 * by BeforeRepeat, which blocks repeats. The skipper and selector read and change these objects in
 * place. Reset clears all three.
 */
using Vellezo.Cent.Common.Collections;
using Vellezo.Cent.Common.Cooldowns;

namespace Vellezo.Cent.Camp.Happenings.Mini
{
	public class MiniHappeningTracker
	{
		private int turnsNothing;
		private ICooldown latestCooldown;
		private LimitedSizeList<string> recentHappenings;


		public MiniHappeningTracker(IMiniHappeningConfiguration settings)
		{
			turnsNothing = 0;
			latestCooldown = new Cooldown(settings.PauseAfterEvent);
			recentHappenings = new LimitedSizeList<string>(settings.BeforeRepeat);
		}


		public int TurnsNothing
		{
			get { return turnsNothing; }
			set { turnsNothing = value; }
		}

		public ICooldown LatestCooldown
		{
			get { return latestCooldown; }
		}

		public LimitedSizeList<string> RecentHappenings
		{
			get { return recentHappenings; }
		}


		public void Reset()
		{
			turnsNothing = 0;
			latestCooldown.Reset();
			recentHappenings.Clear();
		}
	}
}
