namespace Vellezo.Cent.Combat.StanceLoss
{
    /// <summary>
    /// Stance losses of each action, the coefficients applied when resisted and the easy attack
    /// thresholds.
    /// </summary>
    public interface IStanceLossConfiguration
    {
        int StrikeMissedLossMin { get; }
        int StrikeMissedLossMax { get; }
        int FeintLossMin { get; }
        int FeintLossMax { get; }
        int BashLossMin { get; }
        int BashLossMax { get; }
        int BashMissedLossMin { get; }
        int BashMissedLossMax { get; }
        int TrickBaseLoss { get; }
        int TrickLossIntellectDivisor { get; }
        float FeintResistedCoeff { get; }
        float BashResistedDefenderCoeff { get; }
        float BashResistedAttackerCoeff { get; }
        int EasyAttack { get; }
        int VeryEasyAttack { get; }
    }
}
