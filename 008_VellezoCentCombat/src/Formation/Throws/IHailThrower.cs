namespace Vellezo.Cent.Combat.Formation.Throws
{
    /// <summary>
    /// A formation that may throw missiles in the opening hail.
    /// </summary>
    public interface IHailThrower
    {
        bool CanThrow { get; }
    }
}
