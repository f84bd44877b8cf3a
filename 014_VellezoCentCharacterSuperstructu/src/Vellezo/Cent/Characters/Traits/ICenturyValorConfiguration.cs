namespace Vellezo.Cent.Characters.Traits
{
    /// <summary>
    ///     Settings of the Century Valor Score.
    /// </summary>
    public interface ICenturyValorConfiguration
    {
        int TopScores { get; }
        int DoubleThreshold { get; }
        int FallenPenalty { get; }
    }
}
