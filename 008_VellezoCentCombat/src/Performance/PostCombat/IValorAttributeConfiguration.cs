using Vellezo.Cent.Common.General;

namespace Vellezo.Cent.Combat.Performance.PostCombat
{
    /// <summary>
    /// The Valor bonus or malus an opponent's attributes give.
    /// </summary>
    public interface IValorAttributeConfiguration
    {
        MinMaxInt IrrelevantAverageRange { get; }
        int HighBonus { get; }
        int HighBonusThreshold { get; }
        int HighestBonusThreshold { get; }
    }
}
