/*
 * Tooltip strings for attitudes: attack, damage and defense modifiers, fatigue increments per
 * attack and per turn, passive graze, normal-attitude text, speed factor with its swift formula,
 * and normal or missing action availability.
 */
namespace Vellezo.Cent.Combat.Attitudes.Tooltips.Data
{
    public interface IAttitudeTooltipData
    {
        string AttackModifier { get; }
        string DamageAlteration { get; }
        string DefenseModifier { get; }
        string FatigueIncrementAttack { get; }
        string FatigueIncrementTurn { get; }
        string GrazedPassive { get; }
        string NormalAttitude { get; }
        string SpeedFactor { get; }
        string SpeedFactorSwiftFormula { get; }
        string ActionsAvailableNormal { get; }
        string ActionsAvailableMissing { get; }
    }
}
