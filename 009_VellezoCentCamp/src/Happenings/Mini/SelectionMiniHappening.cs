/*
 * Picks one random mini-happening for a turn by filtering the available set and then making a
 * weighted draw among what remains. A happening is dropped if its repeat limit is used up, its
 * type code is recent, the turn has any forbidden tag, the turn lacks a mandatory tag, or its
 * condition fails. Returns null when none remain.
 */
using System.Collections.Generic;
using Vellezo.Cent.Camp.Turns;
using Vellezo.Cent.Common.Collections;
using Vellezo.Cent.Common.Rng;

namespace Vellezo.Cent.Camp.Happenings.Mini
{
	public class SelectionMiniHappening
	{
		private IReadOnlyCollection<MiniHappening> availableHappenings;
		private HappeningAccessor accessor;
		private IMiniHappeningConfiguration settings;


		public SelectionMiniHappening(IReadOnlyCollection<MiniHappening> availableHappenings, HappeningAccessor accessor, IMiniHappeningConfiguration settings)
		{
			this.availableHappenings = availableHappenings;
			this.accessor = accessor;
			this.settings = settings;
		}


		public MiniHappening Select(CampTurn turn)
		{
			List<MiniHappening> eligible = new List<MiniHappening>();

			MiniHappeningAccessor accessor = this.accessor.GetMiniAccessor();
			foreach (MiniHappening miniHappening in availableHappenings)
			{
				if (miniHappening.RepeatLimit > 0)
				{
					// With RepeatLimit 2 and two earlier uses of the code in the counter for its
					// scope, Uses is 2, 2 >= 2 holds, and the happening is skipped.
					if (UsesLimitReached(miniHappening, miniHappening.IsCenturyLimit ? accessor.GetLimitedUsageCentury() : accessor.GetLimitedUsageOverall()))
					{
						continue;
					}
				}

				if (accessor.GetMiniHappeningTracker().RecentHappenings.Contains(miniHappening.TypeCode))
				{
					continue;
				}

				bool isContained = false;
				foreach (TurnTag forbidden in miniHappening.Forbidden)
				{
					if (turn.HasTag(forbidden))
					{
						isContained = true;
						break;
					}
				}

				if (isContained)
				{
					continue;
				}


				// Set to true when a mandatory tag is missing, which excludes the happening. An
				// empty mandatory list excludes nothing.
				bool allContained = false;
				foreach (TurnTag mandatory in miniHappening.Mandatory)
				{
					if (!turn.HasTag(mandatory))
					{
						allContained = true;
						break;
					}
				}

				if (allContained)
				{
					continue;
				}

				// The condition is evaluated only for happenings that passed every other filter.
				if (!miniHappening.Condition.IsSatisfied())
				{
					continue;
				}

				eligible.Add(miniHappening);
			}


			if (eligible.Count > 0)
			{
				return Draft(eligible);
			}

			return null;
		}


		private bool UsesLimitReached(MiniHappening miniHappening, UsageCounter<string> usageTracker)
		{
			return usageTracker.Uses(miniHappening.TypeCode) >= miniHappening.RepeatLimit;
		}


		/// <summary>
		/// Each weight becomes the proportion for ProportionValue.ChooseByRandom. The list is never
		/// empty here, because Select calls Draft only when Count &gt; 0.
		/// </summary>
		private MiniHappening Draft(IReadOnlyCollection<MiniHappening> eligible)
		{
			List<ProportionValue<MiniHappening>> pv = new List<ProportionValue<MiniHappening>>();

			foreach (MiniHappening miniHappening in eligible)
			{
				pv.Add(ProportionValue.Create(miniHappening.Weight, miniHappening));
			}

			return ProportionValue.ChooseByRandom(pv).Value;
		}
	}
}
