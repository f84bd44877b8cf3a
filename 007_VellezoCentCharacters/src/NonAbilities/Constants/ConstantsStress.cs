/*
 * Sets the lowest and highest stress values, 0 and 100.
 */
namespace Vellezo.Cent.Characters.NonAbilities.Constants
{
    public static class ConstantsStress
    {
        public const int STRESS_MIN = 0;
        public const int STRESS_MAX = 100;
    }
}
