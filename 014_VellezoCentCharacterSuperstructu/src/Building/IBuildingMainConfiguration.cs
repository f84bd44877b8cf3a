using Vellezo.Cent.Characters.NonAbilities;
using Vellezo.Cent.Common.General;

namespace Vellezo.Cent.CharacterSuperstructure.Building
{
    /// <summary>
    /// Tuning values for building. Production multiplies the factors by each stat minus 50, and
    /// StrengthDivisor divides it instead.
    /// </summary>
    public interface IBuildingMainConfiguration
    {
        int Duration { get; }

        // General factors to calculate the turn production
        int BaseTurnProduction { get; }
        int EngineeringFactor { get; }
        int DisciplineFactor { get; }
        int IntellectFactor { get; }
        int EnduranceFactor { get; }
        int StrengthDivisor { get; }
        MoraleDecipherer MoraleDecipherer { get; }
        FatigueDecipherer FatigueDecipherer { get; }

        // Factor used to calculate the difficulty of the rolls to determine how the production increases
        int EngineeringRollDifficulty { get; }

        // Logic for superior quality production
        IQualityConfiguration SuperiorQualitySettings { get; }

        // Push production logic
        int PushTroopOpinion { get; }
        /// <summary>
        /// This acts as the lowest opinion change a push can give, not the highest.
        /// </summary>
        int PushTroopOpinionMax { get; }
        int PushFullEfficiencyUses { get; }
        /// <summary>
        /// Endurance points above or below 50 needed for each extra or lost full-efficiency push.
        /// It must not be zero.
        /// </summary>
        int PushFullEfficiencyStep { get; }
        float PushEfficiencyLoss { get; }
        float PushEfficiencyMinimum { get; }

        // Early finish reward factors
        int EarlyFinishReward { get; }

        // Unfinished penalty depending on missing production
        MinMaxInt UnfinishedPenalty { get; }

        // Quality reward
        MinMaxInt QualityReward { get; }
    }
}
