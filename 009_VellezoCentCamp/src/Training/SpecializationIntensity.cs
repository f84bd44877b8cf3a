/*
 * Looks up the current intensity of the troop training that matches a given Specialization asset.
 * It checks the seven categories in a fixed order and returns 0 for a null specialization.
 */
using System;
using Vellezo.Cent.Camp.Training.Plans;

namespace Vellezo.Cent.Camp.Training
{
	public class SpecializationIntensity
	{
		private readonly TrainingPlanTroop trainingPlan;
		private readonly ISpecializationCategories categories;

		public SpecializationIntensity(TrainingPlanTroop trainingPlan, ISpecializationCategories categories)
		{
			this.trainingPlan = trainingPlan;
			this.categories = categories;
		}

		public int GetIntensity(Specialization specialization)
		{
			// A null specialization counts as intensity 0 instead of matching any training.
			if (specialization == null)
			{
				return 0;
			}

			// Matching compares asset instances in order and the first match wins; two different
			// assets with the same SpecializationId do not match each other.
			if (specialization == categories.Sword) 
			{
				return trainingPlan.Sword.Intensity;
			}
			else if (specialization == categories.Shield)
			{
				return trainingPlan.Shield.Intensity;
			}
			else if (specialization == categories.Javelin)
			{
				return trainingPlan.Javelin.Intensity;
			}
			else if (specialization == categories.Strength)
			{
				return trainingPlan.Strength.Intensity;
			}
			else if (specialization == categories.Constitution)
			{
				return trainingPlan.Constitution.Intensity;
			}
			else if (specialization == categories.Quickness)
			{
				return trainingPlan.Quickness.Intensity;
			}
			else if (specialization == categories.Coordination)
			{
				return trainingPlan.Coordination.Intensity;
			}

			// Any asset that is not one of the seven configured categories throws.
			throw new ArgumentOutOfRangeException(nameof(specialization), $"No training corresponding to the specialization was found");
		}
	}
}
