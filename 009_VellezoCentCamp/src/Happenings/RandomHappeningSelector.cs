/*
 * Draws one random happening from a pool by filtering and then making a weighted draw. A
 * repeatable happening is dropped while its id is recent, a non-repeatable one once its id has
 * been used, and either kind when its Happening reports it cannot happen. Returns null when none
 * remain.
 */
using System.Collections.Generic;
using Vellezo.Cent.Common.Rng;

namespace Vellezo.Cent.Camp.Happenings
{
	public class RandomHappeningSelector
	{
		private HappeningAccessor happeningAccessor;


		public RandomHappeningSelector(HappeningAccessor happeningAccessor)
		{
			this.happeningAccessor = happeningAccessor;
		}


		public RandomHappening Select(IReadOnlyCollection<RandomHappening> availableHappenings)
		{
			List<RandomHappening> eligible = new List<RandomHappening>();

			RandomHappeningTracker tracker = happeningAccessor.GetRandomTracker();

			foreach (RandomHappening randomHappening in availableHappenings)
			{
				// Ids come from the wrapped Happening, so two RandomHappening assets wrapping the
				// same Happening share tracking.
				if (randomHappening.IsRepeatable && !tracker.IsRepeatableAllowed(randomHappening.Happening.HappeningId))
				{
					continue;
				}

				if (!randomHappening.IsRepeatable && !tracker.IsNonRepeatableAllowed(randomHappening.Happening.HappeningId))
				{
					continue;
				}

				if (!randomHappening.Happening.CanHappen())
				{
					continue;
				}

				eligible.Add(randomHappening);
			}


			if (eligible.Count > 0)
			{
				return Draft(eligible);
			}

			return null;
		}


		/// <summary>
		/// Called only with a non-empty list. Each weight is passed to ChooseByRandom as its
		/// proportion.
		/// </summary>
		private RandomHappening Draft(IReadOnlyCollection<RandomHappening> eligible)
		{
			List<ProportionValue<RandomHappening>> pv = new List<ProportionValue<RandomHappening>>();

			foreach (RandomHappening happening in eligible)
			{
				pv.Add(ProportionValue.Create(happening.Weight, happening));
			}

			return ProportionValue.ChooseByRandom(pv).Value;
		}
	}
}
