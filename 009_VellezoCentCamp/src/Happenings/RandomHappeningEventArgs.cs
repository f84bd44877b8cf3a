/*
 * Event data for a launched random happening: its id and whether it is repeatable, which together
 * decide how the tracker records it.
 */
using System;

namespace Vellezo.Cent.Camp.Happenings
{
	public class RandomHappeningEventArgs : EventArgs
	{
		public RandomHappeningEventArgs(string happeningId, bool isRepeatable)
		{
			HappeningId = happeningId;
			IsRepeatable = isRepeatable;
		}


		public string HappeningId { get; private set; }
		public bool IsRepeatable { get; private set; }
	}
}
