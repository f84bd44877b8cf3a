/*
 * Holds the serialized tuning numbers of the Building minigame and exposes them read-only through
 * IBuildingMainConfiguration. BuildingModel takes Duration as its turn limit and hands the whole
 * object to BuildingProducer and BuildingOutcomeFactory. The outcome factory reads the
 * early-finish reward and the Quality and unfinished ranges to set the Caesar's Opinion change.
 * Every field starts at zero, null or default, so each asset must have its values filled in.
 */
using UnityEngine;
using Vellezo.Cent.Characters.NonAbilities;
using Vellezo.Cent.Common.General;

namespace Vellezo.Cent.CharacterSuperstructure.Building {
    /// <summary>
    /// Contains the data to configure the Building minigame.
    /// </summary>
    public class BuildingMainConfiguration : ScriptableObject, IBuildingMainConfiguration {
        /// <summary>
        /// Read as BuildingModel.MaxTurns: the minigame is over once completed turns reach it, and
        /// a value of 0 ends it before any turn.
        /// </summary>
        [SerializeField] [Tooltip ("The duration in turns of a Building phase")]
        private int duration = 0;

        [Space]
        [SerializeField] [Tooltip ("The fixed amount of production used at every turn")]
        private int baseTurnProduction = 0;
        [Space]
        [SerializeField]
        private int engineeringFactor = 0;
        [SerializeField]
        private int disciplineFactor = 0;
        [SerializeField]
        private int intellectFactor = 0;
        [SerializeField]
        private int enduranceFactor = 0;
        [SerializeField]
        private int strengthDivisor = 0;
        [Space]
        [SerializeField]
        private MoraleDecipherer moraleDecipherer = null;
        [SerializeField]
        private FatigueDecipherer fatigueDecipherer = null;
        
        [Space]
        [SerializeField] [Tooltip ("The base difficulty of the Engineering roll used to randomly improve the production of" +
            " a single turn")]
        private int engineeringRollDifficulty = 0;
        
        [Space]
        [SerializeField]
        private QualityConfiguration superiorQualitySettings = null;

        [Space]
        [SerializeField] [Tooltip ("The base xp penalty applied to Troop's Opinion every time the option to Press the troops to "
            + "work harder is used")]
        private int pushTroopOpinion = 0;
        [SerializeField] [Tooltip ("The worst possible xp penalty applied to Troop's Opinion when the option" +
            " to Press the troops to work harder is used")]
        private int pushTroopOpinionMax = 0;
        [SerializeField] [Tooltip ("The minimum amount of push uses at full efficiency")]
        private int pushFullEfficiencyUses = 0;
        [SerializeField] [Tooltip ("The amount of EDR points above 50 that allow one furher use of push at full efficiency")]
        private int pushFullEfficiencyStep = 0;
        [SerializeField] [Tooltip ("Efficiency loss applied to push production bonus for each use in excess")]
        private float pushEfficiencyLoss = 0.0f;
        [SerializeField] [Tooltip ("Minimum production bonus in percentage when push is used")]
        private float pushEfficiencyMinimum = 0.0f;

        [Space]
        [SerializeField] [Tooltip ("Caesar's Opinion xp rewarded for each turn of early finish")]
        private int earlyFinishReward = 0;
        /// <summary>
        /// Used only when Generic production falls short. The outcome factory lerps from Min to Max
        /// by missing production over target, negates the result and scales it by the work's
        /// failure multiplier. With Min 10, Max 30 and half the target missing, the lerp gives 20
        /// before rounding.
        /// </summary>
        [SerializeField] [Tooltip ("Minimum and Maximum Caesar's Opinion xp penalty applied for not finishing in time")]
        private MinMaxInt unfinishedPenalty = default;
        /// <summary>
        /// Lerped by Quality produced over the production target and added to the early-finish
        /// reward on success. Mathf.Lerp clamps that ratio to 0..1, so Quality beyond the target
        /// still yields Max.
        /// </summary>
        [SerializeField] [Tooltip ("Minimum and Maximum Caesar's Opinion xp reward assigned for Superior Quality")]
        private MinMaxInt qualityReward = default;

        public int Duration => duration;
        public int BaseTurnProduction => baseTurnProduction;
        public int EngineeringFactor => engineeringFactor;
        public int DisciplineFactor => disciplineFactor;
        public int IntellectFactor => intellectFactor;
        public int EnduranceFactor => enduranceFactor;
        public int StrengthDivisor => strengthDivisor;
        public int EngineeringRollDifficulty => engineeringRollDifficulty;
        /// <summary>
        /// Exposes the serialized QualityConfiguration through its interface type.
        /// </summary>
        public IQualityConfiguration SuperiorQualitySettings => superiorQualitySettings;
        public int PushTroopOpinion => pushTroopOpinion;
        public int PushTroopOpinionMax => pushTroopOpinionMax;
        public int PushFullEfficiencyUses => pushFullEfficiencyUses;
        public int PushFullEfficiencyStep => pushFullEfficiencyStep;
        public float PushEfficiencyLoss => pushEfficiencyLoss;
        public float PushEfficiencyMinimum => pushEfficiencyMinimum;
        public int EarlyFinishReward => earlyFinishReward;
        public MinMaxInt UnfinishedPenalty => unfinishedPenalty;
        public MinMaxInt QualityReward => qualityReward;
        public MoraleDecipherer MoraleDecipherer => moraleDecipherer;
        public FatigueDecipherer FatigueDecipherer => fatigueDecipherer;

        private void OnValidate () {
        }
    }
}
