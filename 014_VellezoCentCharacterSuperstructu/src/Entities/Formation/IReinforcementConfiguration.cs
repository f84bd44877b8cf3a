/*
 * Reinforcement tuning: a base opinion loss, an opinion-too-low threshold, a remaining threshold,
 * a restore target, and separate XP reductions for skills and for attributes.
 */
namespace Vellezo.Cent.CharacterSuperstructure.Entities.Formation
{
    public interface IReinforcementConfiguration
    {
        int BaseOpinionLoss { get; }
        int OpinionTooLow { get; }
        int RemainingThreshold { get; }
        int RestoreTo { get; }
        int XpReductionSkills { get; }
        int XpReductionAttributes { get; }
    }
}
