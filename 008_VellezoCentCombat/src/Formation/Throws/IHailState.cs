namespace Vellezo.Cent.Combat.Formation.Throws
{
    /// <summary>
    /// One state of the opening hail state machine.
    /// </summary>
    public interface IHailState
    {
        void Enter(OpeningHail hail);
        void RecalculateModifiers(OpeningHail hail);
        /// <summary>
        /// Returns the next state, or null to stay.
        /// </summary>
        IHailState Continue(OpeningHail hail);
    }
}
