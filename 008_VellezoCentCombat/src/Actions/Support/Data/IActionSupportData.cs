/*
 * Groups the settings that actions read: each action-specific interface inherits the main combat
 * settings and stat interpreters from IActionSupportData and adds its own integers, while
 * ISubSupportDataStanceAbater stands apart with roll modifiers and min-max increments.
 */
namespace Vellezo.Cent.Combat.Actions.Support.Data
{
    public interface IActionSupportData
    {
        IMainCombatConfiguration MainSettings { get; }
        StatInterpreterSet StatInterpreters { get; }
    }

    public interface IActionSupportDataFeint : IActionSupportData
    {
        int StanceModerateLack { get; }
        int StanceSevereLack { get; }
        int DamageReduction { get; }
    }

    public interface IActionSupportDataIntimidate : IActionSupportData
    {
        int Penalty { get; }
        int EffectDuration { get; }
        int MoraleLoss { get; }
    }

    public interface IActionSupportDataRecover : IActionSupportData
    {
        int BaseModifier { get; }
        int BonusForFailure { get; }
        int FatigueLevelMalus { get; }

        /// <summary>
        /// Recovered quantity is split into a base value and a divisor tied to Crd, with a separate
        /// base for undisturbed recovery.
        /// </summary>
        int RecoveredQtyBase { get; }
        int RecoveredQtyCrdDivisor { get; }
        int UndisturbedRecoveredQtyBase { get; }
    }

    public interface IActionSupportDataStrike : IActionSupportData
    {
        /// <summary>
        /// Strike reaches armor, graze, wound and strength-damage settings in other namespaces
        /// through partly qualified type names.
        /// </summary>
        Armor.IArmorBypassConfiguration ArmorBypassSettings { get; }
        Items.Armors.General.IArmorProtectionConfiguration ArmorProtectionSettings { get; }
        Wounding.IGrazeConfiguration GrazeSettings { get; }
        Characters.Attributes.IStrengthDamageCalculator StrengthDamageCalculator { get; }
        Wounding.IWoundConfiguration WoundSettings { get; }

        int SoftSpotBaseAttackModifier { get; }
        int SoftSpotDamageBonus { get; }
    }

    public interface IActionSupportDataTrick : IActionSupportData
    {
        int StanceRecovered { get; }
        int CombatSkillDivisor { get; }
        int AttributesDivisor { get; }
    }

    public interface ISubSupportDataStanceAbater
    {
        int AttackRollModifier { get; }
        /// <summary>
        /// MinMaxInt gives a range rather than a single value for the failure-loss and stance-loss
        /// increments.
        /// </summary>
        Common.General.MinMaxInt FailureLossIncrement { get; }
        int OvercomeResRollModifier { get; }
        Common.General.MinMaxInt StanceLossIncrement { get; }
    }
}
