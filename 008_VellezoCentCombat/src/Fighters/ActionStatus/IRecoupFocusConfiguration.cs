/*
 * Recoup focus settings: the cooldown fatigue level, remaining actions, and a float fatigue cost
 * multiplier.
 */
namespace Vellezo.Cent.Combat.Fighters.ActionStatus
{
    public interface IRecoupFocusConfiguration
    {
        int CooldownFatigueLevel { get; }
        int CooldownRemainingActions { get; }
        float FatigueCostMultiplier { get; }
    }
}
