/*
 * Immutable record of a mass encourage: the restore interval before boost, the final amount after
 * the boost cap and any halving, the boost used and whether halving applied. RecoveredQuantity can
 * be below roll plus Boost because of the cap and the halving.
 */
using Vellezo.Cent.Common.General;

namespace Vellezo.Cent.Combat.Formation.Lull
{
	public class EncourageResult
	{
		private readonly MinMaxInt limit;
		private readonly int recoveredQuantity;
		private readonly int boost;
		private readonly bool isHalved;


		public EncourageResult(MinMaxInt limit, int recoveredQuantity, int boost, bool isHalved)
		{
			this.limit = limit;
			this.recoveredQuantity = recoveredQuantity;
			this.boost = boost;
			this.isHalved = isHalved;
		}


		public int UpperLimit
		{
			get { return limit.Max; }
		}
		public int LowerLimit
		{
			get { return limit.Min; }
		}
		public int RecoveredQuantity
		{
			get { return recoveredQuantity; }
		}
		public int Boost
		{
			get { return boost; }
		}
		public bool IsHalved
		{
			get { return isHalved; }
		}
	}
}
