using Vellezo.Cent.Combat.Formation.AI.Factories;

namespace Vellezo.Cent.Combat.Formation.AI
{
    /// <summary>
    /// Inputs for building the computer opponent: one factory per decision kind plus the two
    /// weight-normalization knobs.
    /// </summary>
    public interface IFormationAIInitData
    {
        IAICommitmentFactory CommitmentFactory { get; }
        IAIFirstLineSelectorFactory FirstLineSelectorFactory { get; }
        IAISpecialOrderFactory SpecialOrderFactory { get; }
        IAILullFactory LullFactory { get; }
        /// <summary>
        /// NormalizeTo sets how far apart normalized weights from different selectors land.
        /// </summary>
        float NormalizeTo { get; } //When normalizing weights from each selector, decides how many times more a weight of 1.0 in a selector is than a weight of 0.5 in a lesser one
        /// <summary>
        /// Criteria below DiscardThreshold stay out of the normalization pool.
        /// </summary>
        float DiscardThreshold { get; } //Prevents criteria that offer almost nothing from getting into the normalization pool, for example InitiativeAdvantageCriterion when initiative modifiers would be ignored in the calculations anyway
    }
}
