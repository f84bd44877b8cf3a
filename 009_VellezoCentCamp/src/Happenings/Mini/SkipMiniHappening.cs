/*
 * Decides whether a turn gets no random mini-happening. Turns inside the initial or final break
 * are always skipped. Otherwise, a running cooldown is ticked and skips the turn, and then a
 * chance roll can skip while the empty-turn streak is below NothingMaxTurns. When no rule skips,
 * the streak resets and the cooldown starts.
 */
using Vellezo.Cent.Camp.Turns;
using Vellezo.Cent.Common.Rng;

namespace Vellezo.Cent.Camp.Happenings.Mini
{
	public class SkipMiniHappening
	{
		private HappeningAccessor accessor;
		private IMiniHappeningConfiguration settings;


		public SkipMiniHappening(HappeningAccessor accessor, IMiniHappeningConfiguration settings)
		{
			this.accessor = accessor;
			this.settings = settings;
		}


		public bool Skipped(TurnCount turnCount)
		{
			MiniHappeningAccessor accessor = this.accessor.GetMiniAccessor();

			// Take into account specific skip rules
			if (turnCount.CurrentNumber <= settings.BreakInitial)
			{
				return true;
			}

			if (turnCount.IsLastNTurns(settings.BreakBeforeEnd))
			{
				return true;
			}


			// Normal skip rules
			MiniHappeningTracker tracker = accessor.GetMiniHappeningTracker();
			// Ticks happen only on turns that reach this check, so break turns do not shorten the
			// pause.
			if (tracker.LatestCooldown.IsCooldown)
			{
				tracker.LatestCooldown.Tick();
				return true;
			}


			// With NothingMaxTurns 2, at most two turns in a row are skipped by the roll. On the
			// third such turn, TurnsNothing is 2, no roll is made and a happening is forced.
			if (tracker.TurnsNothing < settings.NothingMaxTurns && RandomLocator.RandomGenerator.Roll(settings.NothingChance))
			{
				tracker.TurnsNothing++;
				return true;
			}


			tracker.TurnsNothing = 0;
			tracker.LatestCooldown.Start();

			return false;
		}
	}
}
