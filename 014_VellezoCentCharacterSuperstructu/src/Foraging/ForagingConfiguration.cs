using Vellezo.Cent.Characters.NonAbilities;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Foraging
{
    public class ForagingConfiguration : ScriptableObject, IForagingConfiguration
    {
        [Header("Goals")]
        [Tooltip("Supplies sufficient not to fail the mission")]
        [SerializeField] private int targetSufficient = 0;
        [Tooltip("Max amout of supplies that can be gathered during a Foraging mission")]
        [SerializeField] private int targetMax = 0;

        [Header("Duration")]
        [SerializeField] private int turns = 0;

        [Header("Cooldowns")]
        [SerializeField] private int ambushCooldownDuration = 0;

        [Header("Selectable parameters")]
        [SerializeField] private DistanceConfigurationGroup distances;
        [SerializeField] private RiskConfigurationGroup risks;
        [SerializeField] private DispositionConfigurationGroup dispositions;

        [Header("Disposition conflict")]
        [SerializeField] private DispositionConflictConfiguration dispositionConflictSettings;

        [Header("Collective check")]
        [SerializeField] private CollectiveCheckConfiguration collectiveCheckSettings;

        [Header("Individual special find")]
        [SerializeField] private IndividualFindConfiguration individualFindSettings;
        
        [Header("Discontent")]
        [SerializeField] private DiscontentConfiguration discontentSettings;

        [Header("Stat Interpreters")]
        [SerializeField] private MoraleDecipherer moraleDecipherer;
        [SerializeField] private FatigueDecipherer fatigueDecipherer;

        [Header("End mission bonuses and penalties")]
        [Tooltip("Caesar's Opinion xp fixed penalty if the target supplies are not reached")]
        [SerializeField] private int insufficientPenalty = 0;
        [Tooltip("Max Caesar's Opinion xp penalty if the target supplies are not reached")]
        [SerializeField] private int insufficientPenaltyMax = 0;
        [Tooltip("Caesar's Opinion xp fixed bonus if the target supplies are reached")]
        [SerializeField] private int sufficientBonus = 0;
        [Tooltip("Caesar's Opinion xp bonus proportional to the supplies in abundance")]
        [SerializeField] private int abundantBonusMax = 0;

        public int TargetSufficient => targetSufficient;
        public int TargetMax => targetMax;
        public int Turns => turns;
        public int AmbushCooldownDuration => ambushCooldownDuration;
        public IDistanceConfigurationGroup Distances => distances;
        public IRiskConfigurationGroup Risks => risks;
        public IDispositionConfigurationGroup Dispositions => dispositions;
        public IDispositionConflictConfiguration DispositionConflictSettings => dispositionConflictSettings;
        public ICollectiveCheckConfiguration CollectiveCheckSettings => collectiveCheckSettings;
        public IIndividualFindConfiguration IndividualFindSettings => individualFindSettings;
        public IDiscontentConfiguration DiscontentSettings => discontentSettings;
        public MoraleDecipherer MoraleDecipherer => moraleDecipherer;
        public FatigueDecipherer FatigueDecipherer => fatigueDecipherer;
        public int InsufficientPenalty => insufficientPenalty;
        public int InsufficientPenaltyMax => insufficientPenaltyMax;
        public int SufficientBonus => sufficientBonus;
        public int AbundantBonusMax => abundantBonusMax;

        private void OnValidate()
        {
#if UNITY_EDITOR
            if (insufficientPenalty > 0)
                insufficientPenalty = 0;

            if (insufficientPenaltyMax > 0)
                insufficientPenaltyMax = 0;

            if (sufficientBonus < 0)
                sufficientBonus = 0;

            if (abundantBonusMax < 0)
                abundantBonusMax = 0;
#endif
        }
    }
}
