/*
 * Bounds stance between 0 and 100, with 50 as its midpoint.
 */
namespace Vellezo.Cent.Characters.NonAbilities.Constants
{
    public static class ConstantsStance
    {
        public const int MIN_STANCE = 0;
        public const int MAX_STANCE = 100;
        public const int HALF_STANCE = MAX_STANCE / 2;
    }
}
