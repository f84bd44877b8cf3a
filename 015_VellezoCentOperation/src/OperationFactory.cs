/*
 * Builds the pieces of one Operation phase from two assets: initSupport, which every Operation
 * phase shares, and phaseSpecificSettings, which holds this phase's own data. The step launcher
 * and the stash accessibility both read the same plan from the phase settings. MakeModel needs
 * both of them, plus the step and goal counters passed in by the caller, so they have to be built
 * first. The finished model then goes to the controller and the end processor, and each view is a
 * fresh clone of the shared view prefab.
 */
using Vellezo.Cent.CharacterSuperstructure.Creation.Century.People;
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation;
using Vellezo.Cent.CharacterSuperstructure.Entities.Promotion;
using Vellezo.Cent.CharacterSuperstructure.Expertise;
using Vellezo.Cent.CharacterSuperstructure.Inventory.Selection;
using Vellezo.Cent.CharacterSuperstructure.PhasesCore;
using Vellezo.Cent.Common.Persistence;
using Vellezo.Cent.Demo;
using Vellezo.Cent.Operation.UI;

using UnityEngine;

namespace Vellezo.Cent.Operation
{
	/// <summary>
	/// Composes Phase Operation objects, using a "static" part shared by all Operation phases
	/// and a second part with data specific to the single phase.
	/// </summary>
	public class OperationFactory : MonoBehaviour
	{
		/// <summary>
		/// Shared asset providing the view prefab, the sub-factories, the entity accessor, the
		/// battle goal broadcaster and the century-size helpers.
		/// </summary>
		[SerializeField, Tooltip("Settings used by all Operation Phases")] private OperationInitializationSupport initSupport;
		[SerializeField, Tooltip("Settings specific to this Operation Phase")] private OperationPhaseInitialization phaseSpecificSettings;

		public StepLauncher MakeStepLauncher()
		{
			return new StepLauncher(phaseSpecificSettings.Plan);
		}

		public StashAccessibility MakeStashAccessibility()
		{
			return new StashAccessibility(phaseSpecificSettings.Plan);
		}

		public OperationModel MakeModel(StepCount stepCount, StashAccessibility stashAccessibility,
			GoalCount goalCount, StepLauncher stepLauncher)
		{
			// The assessment gets the minimum battle-goal target and both expertise rewards;
			// OperationModel later asks it for the player reward with the live goal count.
			OperationAssessment assessment = new OperationAssessment(phaseSpecificSettings.MinBattleGoalsTarget,
				phaseSpecificSettings.ExpertiseRewardPlayer, phaseSpecificSettings.ExpertiseRewardTroop);
			PendingNotableAdder pendingNotableAdder = new PendingNotableAdder(initSupport.EntityAccessor);
			PhasesCoreModel coreModel = new PhasesCoreModel(
				initSupport.EntityAccessor,
				initSupport.DisbandWrapper,
				initSupport.CenturySizeWarning,
				phaseSpecificSettings.PartTitle);

			OperationModel operationModel = new OperationModel(stepCount, goalCount, stepLauncher, stashAccessibility, assessment,
			phaseSpecificSettings.PromotionsAvailable, pendingNotableAdder, phaseSpecificSettings.UnlockedPendingNotable,
			coreModel, initSupport.BattleGoalReachedBroadcaster);
			// When the phase has demo close data, the model gets a DemoCloser, and plan completion
			// then confirms the demo close instead of raising StepsCompleted.
			if (phaseSpecificSettings.DemoCloseData != null)
			{
				DemoCloser demoCloser = new DemoCloser(phaseSpecificSettings.DemoCloseData, phaseSpecificSettings.NextScene);
				operationModel.SetDemoCloser(demoCloser);
			}

			return operationModel;
		}

		public IOperationView MakeView()
        {
			// Instantiate clones the shared OperationView prefab; the clone is returned through
			// the IOperationView interface.
			return Instantiate(initSupport.OperationView);
        }

		public OperationController MakeController(IOperationView view,
			OperationModel model)
		{
			return new OperationController(view, model, initSupport.SubFactories);
		}

		public SectionEndProcessor MakeEndProcessor(OperationModel model)
		{
			return new SectionEndProcessor(phaseSpecificSettings.NextScene, model);
		}
		private void OnValidate()
		{
		}
	}
}
