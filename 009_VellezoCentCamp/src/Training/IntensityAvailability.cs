/*
 * Decides whether a training's intensity can move one level up or down. Each answer comes with the
 * number of slots the step would take from, or return to, the shared TrainingSlotsPile.
 */
using Vellezo.Cent.Camp.Training.Progress;

namespace Vellezo.Cent.Camp.Training
{
	public class IntensityAvailability
	{
		private readonly TrainingSlotsPile trainingSlots;
		private readonly IIntensityConfiguration intensitySettings;

		public IntensityAvailability(TrainingSlotsPile trainingSlots, IIntensityConfiguration intensitySettings)
		{
			this.trainingSlots = trainingSlots;
			this.intensitySettings = intensitySettings;
		}

		public (bool canIncrement, int cost) CanIncrement(int intensity)
		{
			if (intensity >= intensitySettings.MaxLevel)
			{
				return (false, 0);
			}

			// A step up costs the target level's cost: going from level 2 to level 3 costs level
			// 3's Cost.
			int cost = intensitySettings.GetIntensity(intensity + 1).Cost;
			return (trainingSlots.IsAmountAvailable(cost), cost);
		}

		public (bool canDecrement, int refund) CanDecrement(int intensity)
		{
			if (intensity <= intensitySettings.MinLevel)
			{
				return (false, 0);
			}

			// The refund is the current level's cost, mirroring CanIncrement, so going up then
			// straight back down returns exactly the slots that were used.
			int refund = intensitySettings.GetIntensity(intensity).Cost;
			return (trainingSlots.CanRestore(refund), refund);
		}
	}
}
