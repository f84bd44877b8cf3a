using Vellezo.Cent.Levelable;

namespace Vellezo.Cent.Characters.Abilities
{
    /// <summary>
    /// Separate progression tables for physical attributes, mental attributes and skills.
    /// </summary>
    public interface IAbilitiesProgressionData
    {
        /// <summary>
        /// Only the attributes of power, the first 7 attributes.
        /// </summary>
        IProgressionTable AttributeTable { get; }
        /// <summary>
        /// Only the attributes of mind.
        /// </summary>
        IProgressionTable MentalAttributeTable { get; }
        /// <summary>
        /// All skills.
        /// </summary>
        IProgressionTable SkillTable { get; }
    }
}
