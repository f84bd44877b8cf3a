using Vellezo.Cent.Camp.Training;
using Vellezo.Cent.Camp.Training.Plans;
using Vellezo.Cent.Camp.Training.Progress;

namespace Vellezo.Cent.Camp.Persistence.Training
{
	/// <summary>
	/// Loads the intensities into a training pile of respective slots
	/// </summary>
	public class IntensityTrainingLoader
	{
		/// <summary>
		/// The checker shares the same pile and settings, so slots used here change what it allows
		/// next.
		/// </summary>
		private TrainingSlotsPile trainingSlots;
		private IIntensityConfiguration intensitySettings;

		private IntensityAvailability intensityChecker;



		/// <summary>
		/// Creates a new IntensityTrainingLoader
		/// </summary>
		/// <param name="trainingSlots"> The TrainingSlotsPile to use when loading an intensity to be trained</param>
		/// <param name="intensitySettings"> The intensity settings to read the minimal level from </param>
		public IntensityTrainingLoader(TrainingSlotsPile trainingSlots, IIntensityConfiguration intensitySettings)
		{
			this.trainingSlots = trainingSlots;
			this.intensitySettings = intensitySettings;
	
			this.intensityChecker = new IntensityAvailability(trainingSlots, intensitySettings);
		}



		/// <summary>
		/// Sets the intensity in a training plan, by using the TrainingSlots to that effect
		/// </summary>
		/// <param name="training"> The training to set the intensity for </param>
		/// <param name="intensityToSet"> The intensity to load for</param>
		public void LoadTraining(IIntensitySettableTraining training, int intensityToSet)
		{
			// A saved intensity below the configured minimum is ignored and leaves the training
			// untouched.
			if (intensityToSet < intensitySettings.MinLevel)
			{
				return;
			}

			// Raises the intensity one step at a time, using slots for each step; with a target of
			// 3 from 1, two steps are checked.
			while (intensityToSet > training.Intensity)
			{
				(bool canIncrement, int slotsNeeded) = intensityChecker.CanIncrement(training.Intensity);

				if (canIncrement)
				{
					// Slots are used before the step is taken, so the pile always reflects the
					// intensity reached.
					trainingSlots.UseSlots(slotsNeeded);
					training.Intensity++;
				}
				else
				{
					// Stops as soon as a step is not allowed, leaving the training at the highest
					// intensity it could reach, possibly below the saved value.
					break;
				}
			}
		}
	}
}
