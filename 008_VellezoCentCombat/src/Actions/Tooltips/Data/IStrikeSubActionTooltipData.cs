/*
 * Tooltip strings for the strike sub-action: success, wound and failure summaries, armor bypass,
 * graze, hardpressed and hit damage texts (some by body part), a soft-spot bonus, fatigue damage
 * by body part, and success.
 */
namespace Vellezo.Cent.Combat.Actions.Tooltips.Data
{
    public interface IStrikeSubActionTooltipData
    {
        string SummarySuccess { get; }
        string SummarySuccessWound { get; }
        string SummaryFailure { get; }
        string BypassArmor { get; }
        string Grazed { get; }
        string HardpressedDamage { get; }
        string HardpressedDamageByBp { get; }
        string Hit { get; }
        string HitDamage { get; }
        string HitDamageSoftSpotBonus { get; }
        string HitDamageByBp { get; }
        string FatigueDamageByBp { get; }
        string Success { get; }
    }
}
