/*
 * Chooses the XP multiplier for a training from the character's active specialization. The result
 * is 1 when either side is missing or the training intensity reaches the ignore threshold.
 * Otherwise it is the specialization multiplier on a matching id and the non-specialization
 * multiplier on a mismatch.
 */
namespace Vellezo.Cent.Camp.Training
{
	public class SpecializationRefinement
	{
		private readonly ISpecializationEfficiencyConfiguration efficiencySettings;
		private readonly ISpecializationCategories categorySettings;

		public SpecializationRefinement(ISpecializationEfficiencyConfiguration efficiencySettings, ISpecializationCategories categorySettings)
		{
			this.efficiencySettings = efficiencySettings;
			this.categorySettings = categorySettings;
		}

		public ISpecializationCategories Categories => categorySettings;

		public float SpecializationBasedEfficiency(CharacterSpecialization activeSpecialization, Specialization trainingSpecialization, int intensity)
		{
			// No active specialization, or a training without one, leaves XP unchanged.
			if (activeSpecialization.Current == null || trainingSpecialization == null)
			{
				return 1;
			}

			// Checked before the id comparison, so high intensity cancels both bonus and penalty.
			// Example: IgnoreIntensity 4 and intensity 4 give 1.
			if (IsIgnoredSpecialization(intensity))
			{
				return 1f;
			}

			// Compared by SpecializationId string, unlike SpecializationIntensity, which compares
			// asset instances.
			if (trainingSpecialization.SpecializationId != activeSpecialization.Current.SpecializationId)
			{
				return efficiencySettings.NonSpecializationMultiplier;
			}
			else
			{
				return efficiencySettings.SpecializationMultiplier;
			}
		}

		public bool IsIgnoredSpecialization(int intensity)
		{
			return intensity >= efficiencySettings.IgnoreIntensity;
		}
	}
}
