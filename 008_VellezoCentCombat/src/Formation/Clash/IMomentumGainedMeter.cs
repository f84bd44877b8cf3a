namespace Vellezo.Cent.Combat.Formation.Clash
{
    /// <summary>
    /// Reports the momentum the player has gained from the current state of his fighters.
    /// </summary>
    public interface IMomentumGainedMeter
    {
        /// <summary>The momentum that the player has currently gained given his fighters's state</summary>
        int MomentumGained();
    }
}
