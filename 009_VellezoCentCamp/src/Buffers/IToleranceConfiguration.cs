/*
 * Supplies the threshold that ChangeToleranceAbility compares negative ability xp changes against.
 */
namespace Vellezo.Cent.Camp.Buffers {
    public interface IToleranceConfiguration {
        int AbilityDropTolerance { get; }
    }
}
