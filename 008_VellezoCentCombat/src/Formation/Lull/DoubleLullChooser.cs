/*
 * Picks one random count per configured interval, in the configuration's order, rolling each
 * between that interval's Min and Max with the shared random generator; an empty interval list
 * gives an empty sequence.
 */
using static Vellezo.Cent.Common.Rng.RandomLocator;
using System.Collections.Generic;
using System.Linq;

namespace Vellezo.Cent.Combat.Formation.Lull
{
	public class DoubleLullChooser
	{
		private IDoubleLullConfiguration settings;

		public DoubleLullChooser(IDoubleLullConfiguration settings)
		{
			this.settings = settings;
		}


		public IEnumerable<int> ChooseDoubleLulls()
		{
			List<int> interLullCounts = new List<int>();
			foreach (var interval in settings.Intervals)
			{
				interLullCounts.Add(Choose(interval));
			}
			return interLullCounts;
		}


		private int Choose(Common.General.MinMaxInt interval)
		{
			return RandomGenerator.RollInterval(interval.Min, interval.Max);
		}
	}
}
