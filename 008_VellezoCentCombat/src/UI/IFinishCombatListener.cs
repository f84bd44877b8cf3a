namespace Vellezo.Cent.Combat.UI
{
    /// <summary>
    /// A part of the combat screen that resets itself when the combat ends.
    /// </summary>
    public interface IFinishCombatListener
    {
        void CombatFinished();
    }
}
