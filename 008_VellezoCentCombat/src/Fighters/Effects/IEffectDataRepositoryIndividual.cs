/*
 * Holds the effect data for every individual fighter effect, including the confined-space, enemy
 * interaction, intimidation, prepare-attack (normal and botched), protecting allies, reach denial,
 * recoup focus and slope cases.
 */
namespace Vellezo.Cent.Combat.Fighters.Effects
{
    public interface IEffectDataRepositoryIndividual
    {
        /// <summary>
        /// The two reach-denial entries, confined-exempt and plain, match the two non-None values
        /// of ReachSuperiorityDenialType.
        /// </summary>
        IEffectData ConfinedExemptReachSuperiorityDenied { get; }
        IEffectData ConfinedShieldless { get; }
        IEffectData ConfinedWeapon { get; }
        IEffectData EnemyInteraction { get; }
        IEffectData Intimidated { get; }
        IEffectData PreparingAttack { get; }
        IEffectData PreparingAttackBotched { get; }
        IEffectData ProtectingAllies { get; }
        IEffectData ReachSuperiorityDenied { get; }
        IEffectData RecoupFocus { get; }
        IEffectData Slope { get; }
    }
}
