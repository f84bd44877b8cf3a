/*
 * Links one training's intensity to the shared slot pile. Increment and Decrement first ask
 * IntensityAvailability, then move slots and the level together and raise an event. The
 * availability events are raised only when OnIncrementabilityChanged or OnDecrementabilityChanged
 * is called, never by Increment or Decrement themselves.
 */
using System;
using Vellezo.Cent.Camp.Training.Plans;

namespace Vellezo.Cent.Camp.Training
{
	public class SingleTrainingSelection
	{
		private readonly IIntensitySettableTraining training;
		private readonly IntensityAvailability intensityChecker;
		private readonly TrainingSlotsPile trainingSlots;

		public event EventHandler<bool> IncrementabilityChanged;
		public event EventHandler<bool> DecrementabilityChanged;
		public event EventHandler IntensityIncreased;
		public event EventHandler IntensityDecreased;

		public SingleTrainingSelection(IIntensitySettableTraining training, TrainingSlotsPile trainingSlots, IntensityAvailability intensityChecker)
		{
			this.training = training;
			this.intensityChecker = intensityChecker;
			this.trainingSlots = trainingSlots;
		}

		public int Intensity => training.Intensity;

		public void Increment()
		{
			var (canIncrement, cost) = intensityChecker.CanIncrement(training.Intensity);

			if (canIncrement)
			{
				// The cost was computed from the pre-increment level, so slots are taken before
				// the level changes; reordering would not alter the amount, but the intensity must
				// not change between the check and these steps.
				trainingSlots.UseSlots(cost);
				training.Intensity++;
				// Handlers receive null instead of EventArgs.Empty.
				IntensityIncreased?.Invoke(this, null);
			}
		}

		public void Decrement()
		{
			var (canDecrement, refund) = intensityChecker.CanDecrement(training.Intensity);

			if (canDecrement)
			{
				// The refund is the current level's cost, taken before the decrement, so slots and
				// intensity stay in step.
				trainingSlots.RestoreSlots(refund);
				training.Intensity--;
				IntensityDecreased?.Invoke(this, null);
			}
		}

		public void OnIncrementabilityChanged()
		{
			var (canIncrement, _) = intensityChecker.CanIncrement(training.Intensity);
			IncrementabilityChanged?.Invoke(this, canIncrement);
		}

		public void OnDecrementabilityChanged()
		{
			var (canDecrement, _) = intensityChecker.CanDecrement(training.Intensity);
			DecrementabilityChanged?.Invoke(this, canDecrement);
		}
	}
}
