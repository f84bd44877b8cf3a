/*
 * Event data telling listeners whether a given person's specialization is now ignored; both values
 * are fixed when the object is created.
 */
using System;

namespace Vellezo.Cent.Camp.Training
{
	public class IgnoreSpecializationEventArgs : EventArgs
	{
		public IgnoreSpecializationEventArgs(long personId, bool isIgnored)
		{
			PersonId = personId;
			IsIgnored = isIgnored;
		}

		public long PersonId { get; private set; }
		public bool IsIgnored { get; private set; }
	}
}
