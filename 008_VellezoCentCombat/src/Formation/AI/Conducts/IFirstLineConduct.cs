/*
 * Supplies two read-only floats: a first-line probability and its reduction per fatigue level.
 */
namespace Vellezo.Cent.Combat.Formation.AI.Conducts
{
    public interface IFirstLineConduct
    {
        float FirstLineProbability { get; }
        float ReductionPerFatigueLevel { get; }
    }
}
