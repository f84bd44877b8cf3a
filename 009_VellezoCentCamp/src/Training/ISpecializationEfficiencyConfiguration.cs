/*
 * Multipliers for specialized and non-specialized training, plus an integer IgnoreIntensity.
 */
namespace Vellezo.Cent.Camp.Training {
    public interface ISpecializationEfficiencyConfiguration {
        float SpecializationMultiplier { get; }

        float NonSpecializationMultiplier { get; }

        int IgnoreIntensity { get; }
    }
}
