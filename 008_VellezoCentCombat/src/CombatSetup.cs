/*
 * Declares the configuration interfaces that combat shares. A common setup bundles the default
 * attitude, the main settings, performance settings, stat interpreters and the individual effect
 * repository. The main configuration groups eleven sub-configurations, from spatial and fatigue
 * cost settings through cooldowns and replacement. The replacement configuration exposes only an
 * integer delay.
 */
using Vellezo.Cent.Combat.Fighters.Cooldowns;
using Vellezo.Cent.Combat.Fighters.Effects;
using Vellezo.Cent.Combat.Fighters.Speed;
using Vellezo.Cent.Combat.Fighters.ActionStatus;
using Vellezo.Cent.Combat.Performance;
using Vellezo.Cent.Combat.Spatial;
using Vellezo.Cent.Combat.Actions.FatigueCost;
using Vellezo.Cent.Combat.Formation.Battalions.Commitments.Expectations;
using Vellezo.Cent.Combat.Attitudes;
using Vellezo.Cent.Combat.StanceLoss;

namespace Vellezo.Cent.Combat
{
    /// <summary>
    /// The top-level setup, reached before any specific setting. Its MainCombatSettings property
    /// leads to the individual configurations declared below.
    /// </summary>
    public interface ICombatCommonSetup
    {
        IAttitude DefaultAttitude { get; }
        IMainCombatConfiguration MainCombatSettings { get; }
        IPerformanceConfiguration PerformanceSettings { get; }
        StatInterpreterSet StatInterpreters { get; }
        IEffectDataRepositoryIndividual EffectRepositoryIndividual { get; }
    }

    public interface IMainCombatConfiguration
    {
        ISpatialConfiguration SpatialSettings { get; }
        /// <summary>
        /// FatigueCostConfiguration is one asset implementing this interface. It supplies the base
        /// action costs and the stance-based increment step.
        /// </summary>
        IFatigueCostConfiguration FatigueCostSettings { get; }
        IExpectationsSatisfactionConfiguration ExpectationsSatisfactionSettings { get; }
        IStanceLossConfiguration StanceLossSettings { get; }
        IBodyPartDefendedConfiguration BodyPartDefendedSettings { get; }
        IDefenseFocusConfiguration DefenseFocusSettings { get; }
        IPrepareAttackConfiguration PrepareAttackSettings { get; }
        IRecoupFocusConfiguration RecoupFocusSettings { get; }
        ISpeedFactorConfiguration SpeedFactorSettings { get; }
        ICooldownConfiguration CooldownSettings { get; }
        IReplacementConfiguration ReplacementSettings { get; }
    }

    /// <summary>
    /// Replacement settings hold only an integer delay, and no unit is declared here.
    /// </summary>
    public interface IReplacementConfiguration
    {
        int Delay { get; }
    }
}
