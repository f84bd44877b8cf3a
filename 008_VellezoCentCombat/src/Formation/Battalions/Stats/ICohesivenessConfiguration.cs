/*
 * Read-only cohesion and front tuning: a cohesion base and discipline multiplier, a loose cap
 * multiplier, front base and danger levels, and damage increments and clash penalties given below
 * base and below danger.
 */
namespace Vellezo.Cent.Combat.Formation.Battalions.Stats
{
    public interface ICohesivenessConfiguration
    {
        int CohesionBase { get; }
        int CohesionDisciplineMultiplier { get; }
        float LooseMaxCohesionMultiplier { get; }
        int FrontBase { get; }
        int FrontDanger { get; }
        float FrontCohesionMaxRatio { get; }
        int DamageIncrementBelowBase { get; }
        int DamageIncrementBelowDanger { get; }
        int ClashPenaltyBelowBase { get; }
        int ClashPenaltyBelowDanger { get; }
    }
}
