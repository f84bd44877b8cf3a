using JetBrains.Annotations;

namespace Vellezo.Cent.Combat.Formation.Engagement.Individual
{
    /// <summary>
    /// Tuning for individual combats spawned from formation conflicts.
    /// </summary>
    public interface ICombatConflictsConfiguration
    {
        int CombatToConflictsRatio { get; } //Each combat equals this number of rolls to kill
        int MaxCombats { get; } //The maximum number of individual combats per combat flow
        int RoundsDuration { get; } //The amount of rounds the combat flow will decay before it fully damages its threats and targets
        int SigniferToLegionariesRatio { get; } //Determines how many Legionaries' worth of damage the standard bearer is in discounts on the threat loss rolls
        int SigniferSafetyRequirement { get; } //If a violent attack has less aggressiveness than this, the standard bearer is safe
        /// <summary>
        /// Difficulty of the roll that scares the standard bearer, and the valor lost when it
        /// fails.
        /// </summary>
        [PublicAPI] int SigniferScaredDifficulty { get; }
        [PublicAPI] int SigniferScaredValorLoss { get; }
    }
}
