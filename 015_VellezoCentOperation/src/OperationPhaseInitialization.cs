/*
 * Stores, as an asset created from the Cent/Operation menu, the data that differs between
 * Operation phases. It exposes that data read-only, some of it through interfaces, for
 * OperationFactory to build the plan helpers, the assessment, the model and the end processor.
 */
using Vellezo.Cent.CharacterSuperstructure.Entities.Promotion;
using Vellezo.Cent.CharacterSuperstructure.Expertise;
using Vellezo.Cent.Demo;
using Vellezo.Cent.Common.Management;
using UnityEngine;

namespace Vellezo.Cent.Operation
{
    /// <summary>
    /// Contains the initialization data specific to a single Operation phase.
    /// </summary>
    [CreateAssetMenu(fileName = "Operation Phase Initialization", menuName = "Cent/Operation/Phase Specific Initialization")]
    public class OperationPhaseInitialization : ScriptableObject
    {
        /// <summary>
        /// Exposed as IOperationPlan and shared by StepLauncher and StashAccessibility.
        /// </summary>
        [SerializeField] private OperationPlan plan;
        [SerializeField, Tooltip("The title string specific to this Camp Phase")] private string partTitle;
        /// <summary>
        /// Passed to OperationAssessment as its minimum battle-goal target.
        /// </summary>
        [SerializeField, Tooltip("How many Minimum Goal must be achieved during this Operation to be considered successful at the end of the Operation itself")] private int minBattleGoalsTarget;
        /// <summary>
        /// Given to OperationModel, which passes it to PendingNotableAdder.AttemptAdd when the
        /// phase finishes.
        /// </summary>
        [SerializeField, Tooltip("Notable Individuals that can be generated after this Operation is over.")] private int unlockedPendingNotable;
        [SerializeField, Tooltip("The promotions available after this battle")] private PromotionGroup promotionsAvailable;
        [SerializeField, Tooltip("Expertise rewarded to the Player at the end of the Operation")] private ExpertiseReward expertiseRewardPlayer;
        [SerializeField, Tooltip("Expertise rewarded to the Troop at the end of the Operation")] private ExpertiseReward expertiseRewardTroop;
        /// <summary>
        /// Used by the end processor and, when demo close data is set, by the DemoCloser as well.
        /// </summary>
        [SerializeField, Tooltip("The Scene that follows this operation, typically the next Camp phase")] private SceneChanger nextScene;
        /// <summary>
        /// When this is set, OperationFactory attaches a DemoCloser to the model, so the end of the
        /// plan closes the demo.
        /// </summary>
        [SerializeField, Tooltip("If the demo ends when this Operation ends, this field contains the data for the component that closes the demo")] private DemoCloseData demoCloseData;

        public IOperationPlan Plan => plan;
        public string PartTitle => partTitle;
        public int MinBattleGoalsTarget => minBattleGoalsTarget;
        public int UnlockedPendingNotable => unlockedPendingNotable;
        public PromotionGroup PromotionsAvailable => promotionsAvailable;
        public IExpertiseReward ExpertiseRewardPlayer => expertiseRewardPlayer;
        public IExpertiseReward ExpertiseRewardTroop => expertiseRewardTroop;
        public SceneChanger NextScene => nextScene;
        public IDemoCloseData DemoCloseData => demoCloseData;

        private void OnValidate()
        {
        }
    }
}
