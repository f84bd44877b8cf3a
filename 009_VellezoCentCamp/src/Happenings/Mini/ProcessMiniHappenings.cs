/*
 * Runs the mini-happening step of a camp turn. Every deterministic happening whose condition holds
 * is executed, and if any ran, the step ends. Otherwise, if the turn has no random happening and
 * the skipper lets it through, one random happening is drawn and executed. Execution registers the
 * text before running the consequence. Only random happenings update recent types and usage
 * counters.
 */
using System.Collections.Generic;
using System.Linq;
using Vellezo.Cent.Camp.Turns;
using UnityEngine;

namespace Vellezo.Cent.Camp.Happenings.Mini
{
	public class ProcessMiniHappenings
	{
		private SkipMiniHappening skipper;
		private SelectionMiniHappening selector;
		private HappeningAccessor accessor;
		private MiniHappeningRegister latestRegister;
		private IReadOnlyCollection<MiniHappening> deterministicMiniHappenings;


		public ProcessMiniHappenings(
			MiniHappeningSets availableHappenings,
			HappeningAccessor accessor,
			MiniHappeningRegister latestRegister,
			IMiniHappeningConfiguration settings)
		{
			this.accessor = accessor;
			this.latestRegister = latestRegister;
			deterministicMiniHappenings = availableHappenings.Deterministic.MiniHappenings;

			skipper = new SkipMiniHappening(accessor, settings);
			selector = new SelectionMiniHappening(availableHappenings.Random.MiniHappenings, accessor, settings);
		}


		public void Process(TurnCount turnCount)
		{
			if (turnCount.IsCompleted)
			{
				return;
			}


			// Where is lazy, so each condition is checked only when the loop reaches it, after
			// earlier happenings' consequences have run. A consequence can therefore change
			// whether a later deterministic happening qualifies.
			IEnumerable<MiniHappening> satisfiedDeterministic = deterministicMiniHappenings.Where(mh => mh.Condition.IsSatisfied());
			bool isDeterministicFound = false;
			foreach (MiniHappening mHappening in satisfiedDeterministic )
			{
				isDeterministicFound = true;
				ExecuteMiniHappening(mHappening, true);
			}

			if (isDeterministicFound)
			{
				return;
			}


			// This check comes before the skipper, so on such turns the cooldown is not ticked and
			// the empty-turn streak is not changed.
			if (turnCount.CurrentTurn.HasRandomHappening)
			{
				return;
			}

			if (!skipper.Skipped(turnCount))
			{
				MiniHappening miniHappening = selector.Select(turnCount.CurrentTurn);
				// Null means no happening passed the filters. The skipper has already reset the
				// streak and started the cooldown by this point.
				if (miniHappening != null)
				{
					ExecuteMiniHappening(miniHappening);
				}
				else
				{
					Debug.LogWarning("No suitable mini-event found");
				}
			}
		}


		public void ExecuteMiniHappening(MiniHappening miniHappening, bool isDeterministic = false)
		{
			// Writing the entry first lets consequence texts raised by Execute attach to this
			// happening's output.
			latestRegister.WriteLatest(miniHappening.Heading, miniHappening.Description);
			miniHappening.Consequence.Execute();

			// Deterministic happenings neither enter the recent list nor count toward repeat
			// limits, so they never block random ones.
			if (isDeterministic)
			{
				return;
			}

			MiniHappeningAccessor accessor = this.accessor.GetMiniAccessor();
			accessor.GetMiniHappeningTracker().RecentHappenings.Add(miniHappening.TypeCode);

			// Uses are counted only for limited happenings, in the counter matching
			// IsCenturyLimit, and keyed by type code.
			if (miniHappening.RepeatLimit > 0)
			{
				if (miniHappening.IsCenturyLimit)
				{
					accessor.GetLimitedUsageCentury().Add(miniHappening.TypeCode);
				}
				else
				{
					accessor.GetLimitedUsageOverall().Add(miniHappening.TypeCode);
				}
			}
		}
	}
}
