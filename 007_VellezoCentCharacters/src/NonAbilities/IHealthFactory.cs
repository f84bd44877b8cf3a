using Vellezo.Cent.Characters.Attributes;

namespace Vellezo.Cent.Characters.NonAbilities
{
    /// <summary>
    /// Factory of the <see cref="IHealth"/> classes.
    /// </summary>
    public interface IHealthFactory
    {
        /// <summary>
        /// Creates a new instance of <see cref="IHealth"/> class.
        /// </summary>
        IHealth MakeHealth(IAttributeSet effectiveAttributes);
    }
}
