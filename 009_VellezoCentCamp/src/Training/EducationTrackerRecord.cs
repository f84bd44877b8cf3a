/*
 * Serializable snapshot of an EducationTracker's three counters. One constructor copies them from
 * a live tracker; the deserialization constructor reads them back under the keys that
 * GetObjectData writes.
 */
using System;
using System.Runtime.Serialization;

namespace Vellezo.Cent.Camp.Training
{
	[Serializable]
	public class EducationTrackerRecord : ISerializable
	{
		private int turnsWithoutTraining;
		private int improvementsDone;
		private int currentProgress;

		public EducationTrackerRecord(EducationTracker educationTracker)
		{
			this.turnsWithoutTraining = educationTracker.TurnsWithoutTraining;
			this.improvementsDone = educationTracker.ImprovementsDone;
			this.currentProgress = educationTracker.CurrentProgress;
		}

		/// <summary>
		/// These keys must stay identical to those in GetObjectData. "improvements" and "progress"
		/// differ from the field names, so renaming a field must not change its key, or saved data
		/// stops loading.
		/// </summary>
		public EducationTrackerRecord(SerializationInfo info, StreamingContext context)
		{
			turnsWithoutTraining = info.GetInt32("turnsWithoutTraining");
			improvementsDone = info.GetInt32("improvements");
			currentProgress = info.GetInt32("progress");
		}

		#region Properties
		public int TurnsWithoutTraining => turnsWithoutTraining;
		public int ImprovementsDone => improvementsDone;
		public int CurrentProgress => currentProgress;
		#endregion

		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			info.AddValue("turnsWithoutTraining", this.turnsWithoutTraining);
			info.AddValue("improvements", this.improvementsDone);
			info.AddValue("progress", this.currentProgress);
		}
	}
}
