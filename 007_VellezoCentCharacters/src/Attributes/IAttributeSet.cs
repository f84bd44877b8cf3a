namespace Vellezo.Cent.Characters.Attributes
{
    /// <summary>
    /// Represents a set of attributes that a character can get or set individually and read from data persistently.
    /// </summary>
    public interface IAttributeSet
    {
        /// <summary>
        /// Awareness attribute. Affects many things, most noticeably the ability to hide.
        /// </summary>
        int Awareness { get; }
        /// <summary>
        /// The nine attributes are each read-only here; changes go through IAttributeSetLevelable.
        /// </summary>
        int Bravery { get; }
        int Charisma { get; }
        int Constitution { get; }
        int Coordination { get; }
        int Endurance { get; }
        int Intellect { get; }
        int Quickness { get; }
        int Strength { get; }
    }
}
