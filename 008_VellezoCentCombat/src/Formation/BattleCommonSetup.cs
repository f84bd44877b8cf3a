/*
 * Holds the shared, battle-independent settings for formation combat as one ScriptableObject
 * asset: the formation and combat configurations, the individual-combat factory and its default
 * type, the effect repositories, the default commitment and the four special-order configurations.
 * Each field is serialized, assigned in the inspector and exposed read-only through
 * IBattleCommonSetup, mostly under interface types, with no logic in between. BattleFactory hands
 * this asset to each BattleInitializerFactory it makes, so every battle launched from that factory
 * reads the same instance.
 */
using Vellezo.Cent.Combat.Formation.AI;
using Vellezo.Cent.Combat.Formation.Battalions.Commitments;
using Vellezo.Cent.Combat.Formation.Battalions.Effects;
using Vellezo.Cent.Combat.Formation.Engagement.Individual;
using Vellezo.Cent.Combat.Formation.Engagement.Special;
using Vellezo.Cent.Combat.Formation.Throws.Effects;
using Vellezo.Cent.Characters.NonAbilities;
using UnityEngine;

namespace Vellezo.Cent.Combat.Formation
{
    /// <summary>
    /// Common configuration for Formation Combat basic rules and settings
    /// including for instance impact effect names, Special Orders settings and more
    /// </summary>
    public class BattleCommonSetup : ScriptableObject, IBattleCommonSetup
    {
        [SerializeField] private MainFormationConfiguration mainFormationSettings;
        [SerializeField] private MainCombatConfiguration mainCombatSettings;
        [SerializeField] private SkippedCombatConfiguration skipCombatSettings;
        [SerializeField] private CombatFactory individualCombatFactory;
        [SerializeField] private CombatType defaultIndividualCombatType;
        [SerializeField] private StatInterpreterSet statInterpreters;
        [SerializeField] private EffectDataRepositoryFormation effectRepositoryFormation;
        [SerializeField] private EffectDataRepositoryHail effectRepositoryHail;
        /// <summary>
        /// Exposed as ICommitment through DefaultCommitment and returned as it is, with no fallback
        /// if left unassigned.
        /// </summary>
        [SerializeField] private Commitment defaultCommitment;

        [Header("Special Orders")]
        [SerializeField] private ShieldPushConfiguration shieldPushSettings;
        [SerializeField] private PivotConfiguration pivotSettings;
        [SerializeField] private FuryConfiguration furySettings;
        [SerializeField] private ExtraMomentumConfiguration extraMomentumSettings;
        
        public IMainFormationConfiguration MainFormationSettings => mainFormationSettings;
        public IMainCombatConfiguration MainCombatSettings => mainCombatSettings;
        public ISkippedCombatConfiguration SkipCombatSettings => skipCombatSettings;
        public ICombatFactory IndividualCombatFactory => individualCombatFactory;
        public CombatType DefaultIndividualCombatType => defaultIndividualCombatType;
        /// <summary>
        /// Both decipherers are read through statInterpreters on every access, so that set must be
        /// assigned on the asset or these getters fail.
        /// </summary>
        public FatigueDecipherer FatigueDecipherer => statInterpreters.FatigueDecipherer;
        public MoraleDecipherer MoraleDecipherer => statInterpreters.MoraleDecipherer;
        public IEffectDataRepositoryFormation EffectRepositoryFormation =>  effectRepositoryFormation;
        public IEffectDataRepositoryHail EffectRepositoryHail => effectRepositoryHail;
        public ICommitment DefaultCommitment => defaultCommitment;
        public IShieldPushConfiguration ShieldPushSettings => shieldPushSettings;
        public IPivotConfiguration PivotSettings => pivotSettings;
        public IFuryConfiguration FurySettings => furySettings;
        public IExtraMomentumConfiguration ExtraMomentumSettings => extraMomentumSettings;

        private void OnValidate()
        {
        }
    }
}
