/*
 * Builds one side's end-of-turn costs from the commitment it used. Fatigue increments and the
 * imbalance-based supplement are charged only if the side actually clashed. The imbalance
 * variation is applied either way, so commitmentUsed must be supplied even when there was no
 * clash. Every value stays settable for later adjustment.
 */
using Vellezo.Cent.Combat.Formation.Battalions.Commitments;
using Vellezo.Cent.Combat.Formation.Battalions.Stats;

namespace Vellezo.Cent.Combat.Formation.Clash
{
	public class EndOfTurnConsequence
	{
		private int fatigueIncrementFormation;

		private int fatigueIncrementFrontLine;

		private int fatigueSupplement;

		private int imbalanceChange;

		public EndOfTurnConsequence(
			bool clashed,
			ICommitment commitmentUsed,
			Imbalance imbalance
		)
		{
			if (clashed)
			{
				fatigueIncrementFormation = commitmentUsed.FatigueCostFormation;
				fatigueIncrementFrontLine = commitmentUsed.FatigueCostFrontLine;
				// fatigueSupplement is still zero at this point, so this leaves it equal to the
				// imbalance increment alone.
				fatigueSupplement += imbalance.FatigueCostIncrement();
			} else {
				// On this path the two fatigue increments keep their default of zero.
				fatigueSupplement = 0;
			}

			imbalanceChange = commitmentUsed.ImbalanceVariation;
		}

		public int FatigueIncrementFormation { get => fatigueIncrementFormation; set => fatigueIncrementFormation = value; }

		public int FatigueIncrementFrontLine { get => fatigueIncrementFrontLine; set => fatigueIncrementFrontLine = value; }

		public int FatigueSupplement { get => fatigueSupplement; set => fatigueSupplement = value; }

		public int ImbalanceChange { get => imbalanceChange; set => imbalanceChange = value; }
	}
}
