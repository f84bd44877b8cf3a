/*
 * Supplies a basic improvement requirement and a step value for education.
 */
namespace Vellezo.Cent.Camp.Training {
    public interface IEducationConfiguration {
        int ImprovementReqBasic { get; }

        int ImprovementReqStep { get; }
    }
}
