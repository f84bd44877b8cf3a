namespace Vellezo.Cent.Characters.NonAbilities
{
    /// <summary>
    /// Factory of the <see cref="Stress"/> classes.
    /// </summary>
    public interface IStressFactory
    {
        /// <summary>
        /// Creates a new instance of <see cref="Stress"/> class.
        /// </summary>
        Stress MakeStress();
    }
}
