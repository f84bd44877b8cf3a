namespace Vellezo.Cent.Common.Rng
{
    /// <summary>
    /// Both RollInterval overloads are documented as including max, which differs from the int
    /// overload of UnityEngine.Random.Range.
    /// </summary>
    public interface IRandom
    {
        /// <summary>
        /// Rolls a single dice with modifier.
        /// </summary>
        /// <returns>First value is the dice roll and second one is the bonus due to modifier.</returns>
        RollResult RollDice(int modifier);

        bool Roll(float p);

        /// <summary>
        /// Rolls a single die with n faces and checks whether it is a 1.
        /// </summary>
        bool RollOneInN(int n);
        
        /// <summary>
        /// Rolls between, inclusively, two values.
        /// </summary>
        float RollInterval(float min, float max);

        /// <summary>
        /// Rolls between, inclusively, two values.
        /// </summary>
        int RollInterval(int min, int max);
    }
}
