using Vellezo.Cent.Levelable;

namespace Vellezo.Cent.Characters.Attributes
{
    /// <summary>
    /// A <see cref="ILevelableWrapper"/> representing an basic attribute created out of a single value upon basic character building.
    /// </summary>
    public interface ILevelableAttribute : ILevelableWrapper
    {
        /// <summary>
        /// The roll value of the attribute, i.e. the probability for a successful attribute check is its value divided by 100.
        /// </summary>
        int BaseValue { get; }

        /// <summary>
        /// Increase the base value by 1.
        /// </summary>
        void IncreaseBase();

        /// <summary>
        /// Decrease the base value by 1.
        /// </summary>
        void DecreaseBase();
    }
}
