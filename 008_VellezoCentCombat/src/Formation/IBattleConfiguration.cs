/*
 * Per-battle setup identified by Id: duration, vow sacrifice and enemy rotation flags, enemy
 * formation init data, AI settings for the formation and its NPCs, enemy leader, troop opinion,
 * rear officer and standard bearer, setouts, throw and flank flags, line and depth settings, goal
 * and XP, decoration overrides, and closing narration.
 */
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation;
using Vellezo.Cent.Combat.AI;
using Vellezo.Cent.Combat.Formation.AI;
using Vellezo.Cent.Combat.Formation.Decorations;
using Vellezo.Cent.Combat.Formation.Environment;
using Vellezo.Cent.Combat.Formation.Goal;
using Vellezo.Cent.Combat.Spawning;
using Vellezo.Cent.Common.General;

namespace Vellezo.Cent.Combat.Formation
{
    public interface IBattleConfiguration
    {
        string Id { get; }
        int Duration { get; }
        bool AllowVowSacrifice { get; }
        bool CanRotateEnemy { get; }
        INpcFormationInitData InitDataEnemy { get; }
        IFormationAIInitData AISettingsFormation { get; }
        IAIInitData AISettingsForNpcs { get; }
        IStandaloneNpcData EnemyLeader { get; }
        int EnemyTroopOpinion { get; }
        /// <summary>
        /// EnemyRearOfficer uses IFormationRearOfficer, whose IsPresent flag tells whether the
        /// officer is there at all.
        /// </summary>
        IFormationRearOfficer EnemyRearOfficer { get; }
        IStandardBearer EnemyStandardBearer { get; }
        bool CanThrowEnemy { get; }
        bool CanThrowPlayer { get; }
        /// <summary>
        /// Most side-specific values come in player and enemy pairs: setout, flanked, lines
        /// override and depth adjustment, and the two CanThrow booleans.
        /// </summary>
        FormationSetout SetoutEnemy { get; }
        FormationSetout SetoutPlayer { get; }
        bool IsFlankedPlayer { get; }
        bool IsFlankedEnemy { get; }
        int PlayerLinesOverride { get; }
        int EnemyLinesOverride { get; }
        int PlayerDepthAdjustment { get; }
        int EnemyDepthAdjustment { get; }
        bool UseLastBattleLines { get; }
        bool EndBattleRotate { get; }
        int MinimumGoal { get; }
        IBattleGoalXp GoalXp { get; }
        IBattleDecorationCatalog DecorationsOverridePlayer { get; }
        IBattleDecorationCatalog DecorationsOverrideTroops { get; }
        NarrationAbstract NarrationBattleEnd { get; }
    }
}
