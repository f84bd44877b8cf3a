/*
 * Describes a single formation battle as an editor-created asset: its length, the enemy formation
 * and AI setup, the enemy command figures, the setout and flank state of both sides, line and
 * depth tuning, throwing permissions, the goal, decoration overrides and the closing narration.
 * Every value is serialized and exposed read-only through IBattleConfiguration without any
 * transformation, so sentinel meanings such as zero for the default line count are left to
 * whatever reads them. BattleFactory reads the id, duration, minimum goal, goal xp, the vow and
 * rotate flags and the end narration when it builds the Battle.
 */
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation;
using Vellezo.Cent.Combat.AI;
using Vellezo.Cent.Combat.Formation.AI;
using Vellezo.Cent.Combat.Formation.Decorations;
using Vellezo.Cent.Combat.Formation.Environment;
using Vellezo.Cent.Combat.Formation.Goal;
using Vellezo.Cent.Combat.Spawning;
using Vellezo.Cent.Common.General;
using UnityEngine;
using UnityEngine.Serialization;

namespace Vellezo.Cent.Combat.Formation
{
    /// <summary>
    /// Adds a menu entry so designers can create one asset per battle, with Battle Configuration as
    /// the default file name.
    /// </summary>
    [CreateAssetMenu(fileName = "Battle Configuration", menuName = "Cent/Combat/Formation/Battle Configuration")]
    public class BattleConfiguration : ScriptableObject, IBattleConfiguration
    {
        /// <summary>
        /// BattleFactory stores this id in BattlePersistenceData, so it identifies the battle in
        /// the persisted state.
        /// </summary>
        [SerializeField] private string id;
        /// <summary>
        /// Passed together with minimumGoal and goalXp into the BattleBoundSet constructor when the
        /// battle is made.
        /// </summary>
        [SerializeField] private int duration;
        [SerializeField, Tooltip("Allows to vow a sacrifice at the beginning of the Battle")]
        private bool allowVowSacrifice;
        
        [SerializeField, Space(10)]
        private bool canRotateEnemy;
        [SerializeField] private NpcFormationInitData initDataEnemy;
        [SerializeField] private FormationAIInitData aiSettingsFormation;
        [SerializeField] private AIInitData aiSettingsForNpcs;
        
        /// <summary>
        /// The leader, the rear officer and the standard bearer are serialized as concrete classes
        /// but returned only through their interfaces.
        /// </summary>
        [SerializeField, Space(10)] private StandaloneNpcDataCommon enemyLeader;
        [SerializeField] private int enemyTroopOpinion;
        [SerializeField] private FormationRearOfficerPlain enemyRearOfficer;
        [SerializeField] private StandardBearerPlain enemyStandardBearer;
        
        
        [SerializeField, Space(10)] private FormationSetout setoutPlayer;
        [SerializeField] private FormationSetout setoutEnemy;
        
        [SerializeField, Space(10)] private bool isFlankedPlayer;
        [SerializeField] private bool isFlankedEnemy;
        
        [SerializeField, Space(10)] 
        [Tooltip("Number of lines in which the player's formation is arranged. If 0, uses the default value")]
        private int playerLinesOverride;
        [SerializeField, Tooltip("Number of lines in which the individual enemies will be distributed. If 0, uses the default value")] 
        private int enemyLinesOverride;
        /// <summary>
        /// The depth adjustments have no stated sentinel: any signed value is stored and returned
        /// unchanged.
        /// </summary>
        [SerializeField] private int playerDepthAdjustment;
        [SerializeField] private int enemyDepthAdjustment;

        [SerializeField, Space(10)]
        [Tooltip("Whether to use the line positions of the Century People as they were at the end of the last Battle")]
        private bool useLastBattleLines;
        [SerializeField, Tooltip("Whether to Rotate the positions at the end of the Battle before memorizing them for possible future usage")]
        private bool endBattleRotate;
        
        [SerializeField, Space(10)] private bool canThrowPlayer;
        [SerializeField] private bool canThrowEnemy;

        /// <summary>
        /// Also passed to BattleBoundSet, and nothing here checks the value against any cohesion
        /// range.
        /// </summary>
        [SerializeField, Space(10)]
        [Tooltip("The enemy's Cohesion must be reduced to this value or less as the minimum goal for this battle. 0 means that the enemy must be routed")]
        private int minimumGoal;
        [SerializeField]
        [Tooltip("The Goal related xp rewards and penalties for this battle")]
        private BattleGoalXp goalXp;
        
        [SerializeField, Space(10)]
        [Tooltip("The possible Decorations that can be won by the Player after the battle. If empty, uses the default configuration value")]
        private BattleDecorationCatalog decorationsOverridePlayer;
        [SerializeField, Tooltip("The possible Decorations that can be won by the Century People after the battle. If empty, uses the default configuration value")]
        private BattleDecorationCatalog decorationsOverrideTroops;
        
        /// <summary>
        /// BattleFactory hands this to PostBattleNarrationLauncher together with the Battle.
        /// </summary>
        [SerializeField, Space(10)] private NarrationAbstract narrationBattleEnd;
        
        public string Id => id;
        public int Duration => duration;
        public bool AllowVowSacrifice => allowVowSacrifice;
        public bool CanRotateEnemy => canRotateEnemy;
        public INpcFormationInitData InitDataEnemy => initDataEnemy;
        public IFormationAIInitData AISettingsFormation => aiSettingsFormation;
        public IAIInitData AISettingsForNpcs => aiSettingsForNpcs;
        public IStandaloneNpcData EnemyLeader => enemyLeader;
        public int EnemyTroopOpinion => enemyTroopOpinion;
        public IFormationRearOfficer EnemyRearOfficer => enemyRearOfficer;
        public IStandardBearer EnemyStandardBearer => enemyStandardBearer;
        
        public FormationSetout SetoutPlayer => setoutPlayer;
        public FormationSetout SetoutEnemy => setoutEnemy;
        
        public bool IsFlankedPlayer => isFlankedPlayer;
        public bool IsFlankedEnemy => isFlankedEnemy;
        
        public int PlayerLinesOverride => playerLinesOverride;
        public int EnemyLinesOverride => enemyLinesOverride;
        public int PlayerDepthAdjustment => playerDepthAdjustment;
        public int EnemyDepthAdjustment => enemyDepthAdjustment;
        
        public bool UseLastBattleLines => useLastBattleLines;
        public bool EndBattleRotate => endBattleRotate;
        
        public bool CanThrowPlayer => canThrowPlayer;
        public bool CanThrowEnemy => canThrowEnemy;
        
        public int MinimumGoal => minimumGoal;
        public IBattleGoalXp GoalXp => goalXp;
        
        public IBattleDecorationCatalog DecorationsOverridePlayer => decorationsOverridePlayer;
        public IBattleDecorationCatalog DecorationsOverrideTroops => decorationsOverrideTroops;

        public NarrationAbstract NarrationBattleEnd => narrationBattleEnd;

        /// <summary>
        /// Has an empty body, so editing the asset enforces none of the ranges or sentinels
        /// described in the tooltips.
        /// </summary>
        private void OnValidate()
        {
        }
    }
}
