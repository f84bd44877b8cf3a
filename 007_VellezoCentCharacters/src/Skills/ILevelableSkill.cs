using Vellezo.Cent.Levelable;

namespace Vellezo.Cent.Characters.Skills
{
    /// <summary>
    /// A <see cref="ILevelableWrapper"/> attribute representing a skill value, with overridable potential.
    /// </summary>
    public interface ILevelableSkill : ILevelableWrapper
    {
        /// <summary>
        /// The roll value of the skill, i.e. the probability for a successful skill check is its value divided by 100.
        /// </summary>
        int PotentialValue { get; }

        /// <summary>
        /// Increase the potential by 1.
        /// </summary>
        void IncreasePotential();

        /// <summary>
        /// Decrease the potential by 1.
        /// </summary>
        void DecreasePotential();

        /// <summary>
        /// Alter the potential by an amount.
        /// </summary>
        void AlterPotential(int alteration);
    }
}
