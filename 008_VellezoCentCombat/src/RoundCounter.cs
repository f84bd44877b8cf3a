/*
 * Counts rounds from zero and stops counting once the combat is flagged finished.
 */
namespace Vellezo.Cent.Combat
{
	public class RoundCounter
	{
		private int round;
		private int limit;
		private bool combatFinished;

		public int Round => round;

		/// <summary>
		/// Zero or negative means no limit; with limit 3, this is true once round reaches 3.
		/// </summary>
		public bool IsLimitReached => limit > 0 && round >= limit;
		public int Limit => limit;

		public RoundCounter(int limit)
		{
			this.limit = limit;
			round = 0;
			combatFinished = false;
		}

		public void Increment()
		{
			if (combatFinished)
			{
				return;
			}
			
			round++;
		}

		public void SetCombatFinished()
		{
			combatFinished = true;
		}
	}
}
