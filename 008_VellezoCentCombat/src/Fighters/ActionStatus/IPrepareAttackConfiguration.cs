/*
 * Prepare attack settings: a bonus per action with its discipline divisor, base difficulty, the
 * maximum defense malus with its divisor, and a float fatigue multiplier.
 */
namespace Vellezo.Cent.Combat.Fighters.ActionStatus
{
    public interface IPrepareAttackConfiguration
    {
        int BonusPerAction { get; }
        int BonusDisciplineDivisor { get; }

        int BaseDifficulty { get; }
        int MaxDefenseMalus { get; }
        int MalusDisciplineDivisor { get; }

        float FatigueCostMultiplier { get; }
    }
}
