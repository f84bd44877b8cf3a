namespace Vellezo.Cent.Characters.NonAbilities
{
    /// <summary>
    /// A readable attribute representing the stress, usually an attribute of a character.
    /// </summary>
    public interface IStressReader
    {
        /// <summary>
        /// Expected to stay within ConstantsStress.STRESS_MIN to STRESS_MAX, 0 to 100.
        /// </summary>
        int CurrentStress { get; }
    }
}
