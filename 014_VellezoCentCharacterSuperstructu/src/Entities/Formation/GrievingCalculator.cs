using Vellezo.Cent.Common.Rng;
using Vellezo.Cent.Common.Utils;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Entities.Formation
{
	/// <summary>
	/// Loss is given by:
	/// BaseMoraleLoss * (1 + log_[CasualtiesToBeDoubleMorale](CasualtiesInBattle))
	/// scaled by how many times the remaining men fit into MenToBeDoubleMorale.
	/// </summary>
	public class GrievingCalculator
	{
		private IGrievingConfiguration settings;

		public GrievingCalculator(IGrievingConfiguration settings)
		{
			this.settings = settings;
		}

		/// <summary>
		/// Example: base 10, doubling casualties 4, 16 to be grieved gives 10 × (1 + 2) = 30; with
		/// doubling strength 80 and 40 left, the multiplier is 2, so the cost loss is 90 and the
		/// later loss 60.
		/// </summary>
		public GrievingLoss Calculate(CenturySize centurySize)
		{
			int centuryAsBase = settings.BaseMoraleLoss;
			// Zero casualties to be grieved would give a log of negative infinity, so there is no loss.
			if (centurySize.ToBeGrievedKo <= 0)
				return new GrievingLoss(0, 0);
			float logarithmic = 1 + Mathf.Log(centurySize.ToBeGrievedKo, settings.CasualtiesToDouble);
			int noCostLoss = MathHelper.AccurateFloor(centuryAsBase * logarithmic); // it's better to lose too little than to lose too much
			int multiplier = GetMultiplierByRemainingMen(centurySize.RemainingMen);
			int costLoss = noCostLoss * (multiplier + 1);
			int noCostLossAfter = noCostLoss * multiplier;
			return new GrievingLoss(costLoss, noCostLossAfter);
		}

		public int AlterLossForPerson(int centuryLoss)
		{
			// Each person's loss is the century loss scaled by a random coefficient within the
			// configured range, rounded down.
			float variance = RandomLocator.RandomGenerator.RollInterval(settings.PersonLossCoefficients.Min, settings.PersonLossCoefficients.Max);
			return MathHelper.AccurateFloor(centuryLoss * variance);
		}

		/// <summary>
		/// Integer division: every remaining man above the doubling figure makes the multiplier 0;
		/// zero remaining men counts as one, the largest multiplier.
		/// </summary>
		private int GetMultiplierByRemainingMen(int remainingMen)
		{
			return settings.RemainingMenToDouble / Mathf.Max(remainingMen, 1);
		}
	}
}
