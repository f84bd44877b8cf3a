using Vellezo.Cent.Characters.Attributes;

namespace Vellezo.Cent.Characters.NonAbilities
{
    /// <summary>
    /// Factory of the <see cref="Fatigue"/> classes.
    /// </summary>
    public interface IFatigueFactory
    {
        /// <summary>
        /// Creates a new instance of <see cref="Fatigue"/> class.
        /// </summary>
        Fatigue MakeFatigue(IAttributeSet effectiveAttributes);
    }
}
