/*
 * Grieving tuning: a base morale loss, two integer doubling thresholds, and a float min/max range
 * for per-person loss coefficients.
 */
using Vellezo.Cent.Common.General;

namespace Vellezo.Cent.CharacterSuperstructure.Entities.Formation
{
    public interface IGrievingConfiguration
    {
        int BaseMoraleLoss { get; }
        int CasualtiesToDouble { get; }
        int RemainingMenToDouble { get; }
        MinMaxFloat PersonLossCoefficients { get; }
    }

}
