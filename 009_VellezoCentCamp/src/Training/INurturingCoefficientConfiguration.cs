/*
 * Nurturing coefficients: a penalty, a step penalty and a step size for the negative side, and the
 * same three for the positive bonus.
 */
namespace Vellezo.Cent.Camp.Training {

    public interface INurturingCoefficientConfiguration {
        float NegativePenalty { get; }

        float NegativeStepPenalty { get; }

        int NegativeStep { get; }

        float PositiveBonus { get; }
        float PositiveStepBonus { get; }

        int PositiveStep { get; }
    }
}
