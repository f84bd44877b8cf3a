/*
 * Accumulates education progress for one trainee. When the progress reaches a threshold, it raises
 * the trainee's base Charisma and Intellect by one step each. The threshold grows by a fixed step
 * for every improvement already earned. It also keeps a count of turns without training, which
 * callers increase or reset, and InitState overwrites all three counters in one call.
 */
using Vellezo.Cent.Characters.Attributes;
using Vellezo.Cent.Common.Utils;
using UnityEngine;

namespace Vellezo.Cent.Camp.Training
{
	public class EducationTracker
	{
		#region Fields
		private readonly IEducationConfiguration settings;
		private readonly IAttributeSetLevelable traineeFullAttributes;

		private int turnsWithoutTraining;
		private int improvementsDone;
		private int currentProgress;
		#endregion

		public EducationTracker(IEducationConfiguration settings, IAttributeSetLevelable traineeFullAttributes)
		{
			this.settings = settings;
			this.traineeFullAttributes = traineeFullAttributes;

			this.turnsWithoutTraining = 0;
			this.improvementsDone = 0;
			this.currentProgress = 0;
		}

		public void InitState(int turnsWithoutTraining, int currentProgress, int improvementsDone)
		{
			this.turnsWithoutTraining = turnsWithoutTraining;
			this.currentProgress = currentProgress;
			this.improvementsDone = improvementsDone;
		}

		#region Properties
		public int TurnsWithoutTraining => turnsWithoutTraining;
		public int CurrentProgress => currentProgress;
		public int ImprovementsDone => improvementsDone;
		/// <summary>
		/// Example: with ImprovementReqBasic 10, ImprovementReqStep 5 and two improvements done,
		/// the next improvement needs 10 + 2 * 5 = 20 points.
		/// </summary>
		public int RequirementForNextImprovement => settings.ImprovementReqBasic + improvementsDone * settings.ImprovementReqStep;
		#endregion

		public void AddTraining(int progress)
		{
			currentProgress += progress;

			// At most one improvement happens per call; any surplus stays in currentProgress and
			// can trigger the next improvement on a later call.
			if (currentProgress >= RequirementForNextImprovement)
			{
				traineeFullAttributes.LevelableCharisma.IncreaseBase();
				traineeFullAttributes.LevelableIntellect.IncreaseBase();
				// The requirement is subtracted before improvementsDone grows, so the amount
				// removed is the threshold just met. Example: requirement 15, progress 12 + 8 = 20
				// leaves 5 carried over, and the next threshold rises to 20.
				currentProgress -= RequirementForNextImprovement;
				improvementsDone++;
			}
		}

		public void IncreaseNoTrainingCounter()
		{
			turnsWithoutTraining++;
		}

		public void ResetNoTrainingCounter()
		{
			turnsWithoutTraining = 0;
		}
	}
}
