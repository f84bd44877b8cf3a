/*
 * ScriptableObject asset gathering the combat formation's settings objects in one place: fighting
 * lines, battalion stats, throws, engagement, lull actions and post-battle. Each settings object
 * is assigned in the inspector and handed out only through its interface type. Consumers therefore
 * read the settings through this one asset without depending on the concrete configuration
 * classes. The inspector headers group the fields in the same order as those sections.
 */
using Vellezo.Cent.Combat.Formation.Battalions.Commitments;
using Vellezo.Cent.Combat.Formation.Battalions.Stats;
using Vellezo.Cent.Combat.Formation.Clash;
using Vellezo.Cent.Combat.Formation.Engagement;
using Vellezo.Cent.Combat.Formation.Engagement.Individual;
using Vellezo.Cent.Combat.Formation.Lull;
using Vellezo.Cent.Combat.Formation.PostBattle;
using Vellezo.Cent.Combat.Formation.Throws;

using UnityEngine;

namespace Vellezo.Cent.Combat.Formation
{
    public class MainFormationConfiguration : ScriptableObject, IMainFormationConfiguration
    {
        /// <summary>
        /// The default initializer leaves each field null until Unity deserializes the asset. A
        /// slot left empty in the inspector makes its matching property return null, and code
        /// reading that property then receives null.
        /// </summary>
        [SerializeField] private FightingLinesConfiguration fightingLinesSettings = default;
        /// <summary>
        /// Stat settings for cohesiveness, determination and imbalance. PlayerFightingUnit builds
        /// its signifer's first-line arbiter from battalion cohesiveness.
        /// </summary>
        [Header("Stats")]
        [SerializeField] private CohesivenessConfiguration cohesivenessSettings = default;
        [SerializeField] private DeterminationConfiguration determinationSettings = default;
        [SerializeField] private ImbalanceConfiguration imbalanceSettings = default;
        [Header("Throws")]
        [SerializeField] private HailConfiguration hailSettings = default;
        [Header("Engagement")]
        [SerializeField] private EngagementTimerConfiguration engagementTimerSettings = default;
        [SerializeField] private ClashConfiguration clashSettings = default;
        [SerializeField] private IndividualConflictsAmountConfiguration individualConflictsAmountSettings = default;
        [SerializeField] private CommitmentShiftConfiguration commitmentShiftSettings = default;
        [SerializeField] private IndividualInfluenceConfiguration individualInfluenceSettings = default;
        /// <summary>
        /// Exposed as FormationKillSettings. OfficerKoPoll takes its DeterminationDamageOfficerKo
        /// from it when the player's signifer falls.
        /// </summary>
        [SerializeField] private FormationKillConfiguration formationKillSettings = default;
        /// <summary>
        /// Exposed under the property name CombatFromConflictsSettings, which differs from this
        /// field's name.
        /// </summary>
        [SerializeField] private CombatConflictsConfiguration combatFromConflictsSettings = default;
        [SerializeField] private CravenConfiguration cravenSettings = default;
        [SerializeField] private HesitationConfiguration hesitationSettings = default;
        [Header("Lull")]
        [SerializeField] private RotateConfiguration rotateSettings = default;
        [SerializeField] private RecompactConfiguration recompactSettings = default;
        [SerializeField] private EncourageConfiguration encourageSettings = default;
        [SerializeField] private DoubleLullConfiguration doubleLullSettings = default;
        [SerializeField] private SaveLullConfiguration saveLullSettings = default;
        [Header("Post")]
        [SerializeField] private PostBattleConfiguration postBattleSettings = default;

        /// <summary>
        /// Each property returns the instance the asset holds, upcast to its interface. Every
        /// reader of this configuration therefore shares the same settings objects.
        /// </summary>
        public IFightingLinesConfiguration FightingLinesSettings => fightingLinesSettings;
        public ICohesivenessConfiguration CohesivenessSettings => cohesivenessSettings;
        public IDeterminationConfiguration DeterminationSettings => determinationSettings;
        public IImbalanceConfiguration ImbalanceSettings => imbalanceSettings;
        public IHailConfiguration HailSettings => hailSettings;
        public IEngagementTimerConfiguration EngagementTimerSettings => engagementTimerSettings;
        public IClashConfiguration ClashSettings => clashSettings;
        public IIndividualConflictsAmountConfiguration IndividualConflictsAmountSettings => individualConflictsAmountSettings;
        public ICommitmentShiftConfiguration CommitmentShiftSettings => commitmentShiftSettings;
        public IIndividualInfluenceConfiguration IndividualInfluenceSettings => individualInfluenceSettings;
        public IFormationKillConfiguration FormationKillSettings => formationKillSettings;
        public ICombatConflictsConfiguration CombatFromConflictsSettings => combatFromConflictsSettings;
        public ICravenConfiguration CravenSettings => cravenSettings;
        public IHesitationConfiguration HesitationSettings => hesitationSettings;
        public IRotateConfiguration RotateSettings => rotateSettings;
        public IRecompactConfiguration RecompactSettings => recompactSettings;
        public IEncourageConfiguration EncourageSettings => encourageSettings;
        public IDoubleLullConfiguration DoubleLullSettings => doubleLullSettings;
        public ISaveLullConfiguration SaveLullSettings => saveLullSettings;
        public IPostBattleConfiguration PostBattleSettings => postBattleSettings;

        /// <summary>
        /// Unity calls OnValidate in the editor when the asset loads or a value changes in the
        /// inspector. Here it performs no checks, so nothing verifies that the slots are filled.
        /// </summary>
        private void OnValidate()
        {

        }
    }
}
