/*
 * Builds and wires the whole camp phase in Awake. The factory produces the turn, happening, pay
 * and trading parts, which are combined into a TurnManager and a CampModel; the view, end
 * processor and controller are then created around that model. Several objects are shared between
 * consumers and must stay single instances: happeningTurn goes to the launcher, the turn passage
 * and persistence; turnCount to the passage, the enforcer and persistence; funTracker to the
 * passage and trading; tagInterpreter to regular pay and the appoint block enforcer.
 */
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation;
using Vellezo.Cent.Camp.Happenings;
using Vellezo.Cent.Camp.Happenings.Mini;
using Vellezo.Cent.Camp.Pay;
using Vellezo.Cent.Camp.Persistence;
using Vellezo.Cent.Camp.Reports;
using Vellezo.Cent.Camp.Turns;
using Vellezo.Cent.Camp.Trading;
using Vellezo.Cent.Camp.Trading.Misc;
using UnityEngine;
using Vellezo.Cent.CharacterSuperstructure.PhasesCore;
using Vellezo.Cent.CharacterSuperstructure.Entities.Accessors;

namespace Vellezo.Cent.Camp 
{
	public class CampPhaseMaker : MonoBehaviour
	{
		[SerializeField]
		private CampFactory factory;

		[SerializeField]
		private CampPersistenceHandler persistenceHandler;
		
		[SerializeField, Tooltip("Optional component to launch specific alert messages on the first turn of the camp phase")]
		private FirstTurnAlerter firstTurnAlerter;

		private void Awake()
		{	
			HappeningTurn happeningTurn = new HappeningTurn();
			FunTracker funTracker = new FunTracker();

			TurnCount turnCount = factory.MakeTurnCount();
			MiniHappeningRegister miniHappeningRegister = factory.MakeMiniHappeningRegister();
			TurnStabilityApplier stabilityApplier = factory.MakeStabilityApplier();

			TurnEntityModification turnEntityModification = factory.MakeTurnEntityModification(miniHappeningRegister, stabilityApplier);
			TurnTagInterpreter tagInterpreter = factory.MakeTagInterpreter();
			HappeningLauncher happeningLauncher = factory.MakeHappeningLauncher(happeningTurn);
			RandomHappeningSelector randomHappeningSelector = factory.MakeRandomHappeningSelector();
			RandomHappeningMonitor randomHappeningMonitor = factory.MakeRandomHappeningMonitor(happeningLauncher);
			RegularPay regularPay = factory.MakeRegularPay(tagInterpreter);
			AppointBlockEnforcer appointBlockEnforcer = factory.MakeAppointBlockEnforcer(tagInterpreter);

			// Turn manager creation
			TurnPassage turnPassage = factory.MakeTurnPassage(turnCount, turnEntityModification, happeningTurn, funTracker, regularPay);
			// The enforcer must exist before MakeModel because the CampModel constructor enforces
			// the current turn.
			TurnEnforcer turnEnforcer = factory.MakeTurnEnforcer(turnCount, appointBlockEnforcer, happeningLauncher, randomHappeningSelector);
			TurnManager turnManager = new TurnManager(turnPassage, turnEnforcer);

			TradingCampStorage tradingData = factory.MakeTradingCampStorage(funTracker);

			CampModel campModel = factory.MakeModel(turnManager, tradingData, randomHappeningMonitor, miniHappeningRegister);
			// Both are attached after construction; the pay repeater wraps the same RegularPay
			// handed to the turn passage.
			campModel.SetStabilityApplier(stabilityApplier);
			campModel.SetPayRepeater(new PayRepeater(regularPay));

			ICampView view = factory.MakeView();
			factory.MakeEndProcessor(campModel);

			factory.MakeController(view, campModel);

			// Persistence receives the same model, turn count, happening turn and trading storage
			// instances that the rest of the phase uses.
			CampPersistenceData campPersistenceData = new CampPersistenceData(campModel, turnCount, happeningTurn, tradingData);
			persistenceHandler.SetCamp(campPersistenceData);

			// The alerter is optional and is skipped when it is not assigned.
			if(firstTurnAlerter != null)
			{
				firstTurnAlerter.Initialize(campModel);
			}
		}

		private void OnValidate() 
		{
		
		}
	}
}
