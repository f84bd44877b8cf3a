/*
 * Fixed numbers for defense: the reduction without a shield, and a flat penalty and separate
 * divisors for throw defense with shield, shieldless and throw.
 */
namespace Vellezo.Cent.Characters.Skills.Constants
{
    public static class ConstantsSkill
    {
        public const int SHIELDLESS_DEFENSE_REDUCTION = 12;
        public const int THROW_DEFENSE_PENALTY_FIXED = -10;
        public const int THROW_DEFENSE_DIVISOR_SHIELD = 2;
        public const int THROW_DEFENSE_DIVISOR_SHIELDLESS = 4;
        public const int THROW_DEFENSE_DIVISOR_THROW = 2;
    }
}
