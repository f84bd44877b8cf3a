/*
 * Acts as the camp phase's model. It wraps the turn passage and turn enforcer taken from a
 * TurnManager, the training and entity accessors and the phases core model, and re-raises their
 * state and events for the view layer. Construction subscribes to slot, century-action and
 * all-turns-completed events, then enforces the current turn at once. NextTurn snapshots player,
 * century and legionary stats, passes the turn, and builds a change report that also carries the
 * stability and pay values latched by event handlers since the previous report. The stability
 * applier and pay repeater are attached later through their setters, and Dispose detaches every
 * subscription the model made.
 */
using System;
using System.Collections.Generic;
using Vellezo.Cent.Camp.Happenings;
using Vellezo.Cent.Camp.Happenings.Mini;
using Vellezo.Cent.Camp.Pay;
using Vellezo.Cent.Camp.Reports;
using Vellezo.Cent.Camp.Training;
using Vellezo.Cent.Camp.Training.Accessors;
using Vellezo.Cent.Camp.Training.Plans;
using Vellezo.Cent.Camp.Trading;
using Vellezo.Cent.Camp.Turns;
using Vellezo.Cent.CharacterSuperstructure.Creation.Century.People;
using Vellezo.Cent.CharacterSuperstructure.Entities;
using Vellezo.Cent.CharacterSuperstructure.Entities.Accessors;
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation;
using Vellezo.Cent.CharacterSuperstructure.PhasesCore;
using Vellezo.Cent.Common.Persistence;

namespace Vellezo.Cent.Camp 
{
	public sealed class CampModel : IDisposable, ILoadableSection
	{
		public event EventHandler RefreshRequested;
		public event EventHandler Finished;
		public event EventHandler AllTurnsCompleted;
		public event EventHandler CenturyRequiredActionChanged;
		public event EventHandler NewTurnReached;
		public event EventHandler TrainingSlotsChanged;
		public event EventHandler MiniHappeningSkipped;
		public event EventHandler<IReadOnlyCollection<MiniHappeningOutput>> MiniHappeningExecuted;
		public event EventHandler<TurnTransitionReport> StatChangesReportCreated;

		private TurnPassage turnPassage;
		private TurnEnforcer turnEnforcer;
		private TurnStabilityApplier stabilityApplier;
		private PayRepeater payRepeater;

		private TrainingAccessor trainingAccessor;
		private EntityAccessor entityAccessor;	
		private TradingCampStorage tradingData;
		private RandomHappeningMonitor randomHappeningMonitor;
		private MiniHappeningRegister latestMiniHappeningRegister;
		private PhasesCoreModel coreModel;

		/// <summary>
		/// Set true by the stability handler, then read and reset to false when NextTurn builds its
		/// report.
		/// </summary>
		private bool stabilityApplied = false;
		/// <summary>
		/// Holds the last pay amount received from the pay repeater. NextTurn reports it once and
		/// resets it to 0, so a turn with no PayReceived event reports 0. A second event before the
		/// report overwrites the first amount rather than adding to it.
		/// </summary>
		private int payToReport = 0;

		/// <summary>
		/// Guards Dispose so that a second call does nothing.
		/// </summary>
		private bool disposed = false;

		#region Battle state related
		public bool HasPendingHappeningNarrative
		{ get { return turnEnforcer.HappeningLauncher.HasNarrativeHappening; } }
		public bool HasPendingHappeningBuilding
		{ get { return turnEnforcer.HappeningLauncher.HasBuildingHappening; } }
		public bool HasPendingHappeningForaging
		{ get { return turnEnforcer.HappeningLauncher.HasForagingHappening; } }
		public bool IsIndividualGenerationRequired
		{ get { return coreModel.IsIndividualGenerationRequired; } }
		public bool IsVacantPrincipalis
		{ get { return coreModel.IsVacantPrincipalis; } }
		public bool IsReinforcementDenied 
		{ get { return coreModel.LowTroopsWrapper.CurrentlyReinforcementDenied; } }
		public bool IsLowTroopsWarning
		{ get { return coreModel.LowTroopsWrapper.WarningNecessary; } }
		public bool IsLowTroopsDanger
		{ get { return coreModel.LowTroopsWrapper.DangerNecessary; } }
		/// <summary>
		/// Warning and danger never hold at once. With training efficiency 0.8 and the stress
		/// tracker not maxed out, warning is true and danger false; once the tracker is maxed out,
		/// only danger is true. Efficiency is read through the training accessor, while danger
		/// comes from the entity accessor.
		/// </summary>
		public bool IsStressPlayerWarning
		{ get { return trainingAccessor.GetPlayerAccessor().GetManager().GetStressTrainingEfficiency() < 1 && !IsStressPlayerDanger; } }
		public bool IsStressPlayerDanger
		{ get { return entityAccessor.GetPlayerAccessor().GetStressTracker().IsMaxedOut; } }
		/// <summary>
		/// Applies the same rule as the player warning, using the troop training manager and the
		/// century stress tracker.
		/// </summary>
		public bool IsStressCenturyWarning
		{ get { return trainingAccessor.GetTroopAccessor().GetManager().GetStressTrainingEfficiency() < 1 && !IsStressCenturyDanger; } }
		public bool IsStressCenturyDanger
		{ get { return entityAccessor.GetCenturyAccessor().GetStressTracker().IsMaxedOut; } }
		
		public int CurrentTurn
		{ get { return turnPassage.CurrentTurn; } }
		public int MaxTurns
		{ get { return turnPassage.MaxTurns; } }
		public string PartTitle
		{ get { return coreModel.PartTitle; } }

		public TradingCampStorage TradingData
		{ get { return tradingData; } }
		public LowTroopsWrapper LowTroopsWrapper
		{ get { return coreModel.LowTroopsWrapper; } }
		#endregion

		/// <summary>
		/// Takes the turn passage and enforcer out of the TurnManager and the entity accessor out
		/// of the core model. The final EnforceTurn applies the current turn's rules before any
		/// view reads the model, so the turn enforcer must be fully built before this constructor
		/// runs.
		/// </summary>
		public CampModel(TurnManager turnManager, TradingCampStorage tradingData, TrainingAccessor trainingAccessor, RandomHappeningMonitor randomHappeningMonitor, MiniHappeningRegister latestMiniHappeningRegister, PhasesCoreModel coreModel)
		{
			turnPassage = turnManager.TurnPassage;
			turnEnforcer = turnManager.TurnEnforcer;

			this.trainingAccessor = trainingAccessor;
			this.tradingData = tradingData;
			this.randomHappeningMonitor = randomHappeningMonitor;
			this.latestMiniHappeningRegister = latestMiniHappeningRegister;
			this.coreModel = coreModel;
			this.entityAccessor = coreModel.EntityAccessor;
	
			stabilityApplied = false;
			payToReport = 0;

			// These handlers only re-raise the model's own events, and Dispose removes the same
			// four subscriptions.
			this.trainingAccessor.GetPlayerAccessor().Broadcaster.SlotsAssignmentChanged += BroadcasterPlayer_SlotsAssignmentChanged;
			this.trainingAccessor.GetTroopAccessor().Broadcaster.SlotsAssignmentChanged += BroadcasterTroop_SlotsAssignmentChanged;
			this.coreModel.CenturyRequiredActionChanged += CoreModel_CenturyRequiredActionChanged;
			turnPassage.AllTurnsCompleted += TurnPassage_AllTurnsCompleted;

			EnforceTurn();
		}

		/// <summary>
		/// Clears the launcher's current happening before enforcing the turn again, so
		/// re-enforcement starts with no pending happening. Listeners are told to refresh only
		/// after that.
		/// </summary>
		public void OnRefreshRequest()
		{
			turnEnforcer.HappeningLauncher.UnsetHappening();

			EnforceTurn();

			RefreshRequested?.Invoke(this, null);
		}

		/// <summary>
		/// Detaches the handler from any previously set applier before attaching it to the new one,
		/// so repeated calls never leave two appliers feeding the same flag.
		/// </summary>
		public void SetStabilityApplier(TurnStabilityApplier stabilityApplierToSet)
		{
			if(stabilityApplier != null) stabilityApplier.StabilityApplied -= StabilityApplier_StabilityApplied;

			stabilityApplier = stabilityApplierToSet;
			stabilityApplier.StabilityApplied += StabilityApplier_StabilityApplied;
		}

		private void StabilityApplier_StabilityApplied(object sender, EventArgs e)
		{
			stabilityApplied = true;
		}

		/// <summary>
		/// Uses the same detach-then-attach pattern as SetStabilityApplier, applied to the pay
		/// events.
		/// </summary>
		public void SetPayRepeater(PayRepeater payRepeaterToSet)
		{
			if(payRepeater != null) payRepeater.PayReceived -= PayRepeater_PayReceived;

			payRepeater = payRepeaterToSet;
			payRepeater.PayReceived += PayRepeater_PayReceived;
		}

		private void PayRepeater_PayReceived(object sender, int pay)
		{
			payToReport = pay;
		}

		/// <summary>
		/// Each flag is phrased so that true means the requirement is met. Mandatory slots count as
		/// used when AvailableMandatory is 0, and the remaining flags invert the pending-state
		/// properties; a pending narrative happening, for example, gives
		/// NoPendingHappeningNarrative = false. This method only collects the flags and makes no
		/// decision from them.
		/// </summary>
		public NextTurnAllowed CheckNextTurnAllowed()
		{
			static bool IsMandatoryUsed(TrainingPlanBase trainingPlan)
			{ return trainingPlan.TrainingSlots.AvailableMandatory == 0; }

			bool isMandatoryUsedPlayer = IsMandatoryUsed(trainingAccessor.GetPlayerAccessor().GetTrainingPlan());

			bool isMandatoryUsedTroop = IsMandatoryUsed(trainingAccessor.GetTroopAccessor().GetTrainingPlan());

			return new NextTurnAllowed()
			{
				IsMandatoryUsedPlayer = isMandatoryUsedPlayer,
				IsMandatoryUsedTroop = isMandatoryUsedTroop,
				NoIndividualsPending = !IsIndividualGenerationRequired,
				NoPrincipalesToAppoint = !IsVacantPrincipalis,
				NoPendingHappeningNarrative = !HasPendingHappeningNarrative,
				NoPendingHappeningBuilding = !HasPendingHappeningBuilding,
				NoPendingHappeningForaging = !HasPendingHappeningForaging
			};
		}

		/// <summary>
		/// Stat records for the player, century and legionaries are taken before PassTurn because
		/// they form the "before" side that the report maker compares with the state after the
		/// turn.
		/// </summary>
		public void NextTurn()
		{
			// Creating stat records of the current state 
			PlayerStatsRecord playerRecordPre = StatsRecordFactory.MakePlayerRecord(entityAccessor.GetPlayerAccessor());
			CenturyStatsRecord centuryRecordPre = StatsRecordFactory.MakeCenturyRecord(entityAccessor.GetCenturyAccessor());
			IReadOnlyCollection<LegionaryStatsRecord> legionariesRecordPre = StatsRecordFactory.MakeCenturyPeopleRecord(entityAccessor.GetCenturyAccessor().GetCenturyPeople());
			

			turnPassage.PassTurn(trainingAccessor, entityAccessor.GetPlayerAccessor().GetTraits());

			// Low-troop state is inspected right after the turn passes and before any report is
			// built.
			coreModel.LowTroopsInspection();

			// Creating reports and passing them to the view
			StatsReportMaker reportMaker = new StatsReportMaker(playerRecordPre, centuryRecordPre, legionariesRecordPre);
				// Player change
				PlayerChangeReport playerChangeReport = reportMaker.MakePlayerChange(entityAccessor.GetPlayerAccessor());
				// Century change
				CenturyAccessor centuryAccessor = entityAccessor.GetCenturyAccessor();
				CenturyChangeReport centuryChangeReport = reportMaker.MakeCenturyChange(centuryAccessor);
				// Century people change
				var legionariesChangeReport = reportMaker.MakeCenturyPeopleChange(centuryAccessor.GetCenturyPeople());
			
				// Launching the event
				TurnTransitionReport turnTransitionReport = new TurnTransitionReport(playerChangeReport, centuryChangeReport, legionariesChangeReport);
				// Stability and pay are attached to the report and their stored values reset at
				// once, so each value appears in exactly one turn report.
				turnTransitionReport.RegisterStabilityApplication(stabilityApplied);
				stabilityApplied = false;
				turnTransitionReport.RegisterPlayerPay(payToReport);
				payToReport = 0;

			// Exactly one of MiniHappeningExecuted or MiniHappeningSkipped is raised, depending on
			// whether TakeOutput returned any entries. Either one fires before the stat report
			// event.
			IReadOnlyCollection<MiniHappeningOutput> miniHappeningOutput = latestMiniHappeningRegister.TakeOutput();

			if(miniHappeningOutput.Count > 0)
			{
				MiniHappeningExecuted?.Invoke(this, miniHappeningOutput);
			}
			else
			{
				MiniHappeningSkipped?.Invoke(this, null);
			}
			
			StatChangesReportCreated?.Invoke(this, turnTransitionReport);

			// The new turn is enforced before NewTurnReached, so listeners see its rules already
			// applied.
			EnforceTurn();

			NewTurnReached?.Invoke(this, null);
		}

		public void LaunchHappening()
		{
			turnEnforcer.HappeningLauncher.LaunchHappening();
		}

		/// <summary>
		/// Administration, nurturing and education come from the player's training accessor, while
		/// the duties score comes from the troop accessor.
		/// </summary>
		public ActivitiesDisplayInfo GetActivitiesInfo()
		{
			PlayerTrainingAccessor playerTrainingAccessor = trainingAccessor.GetPlayerAccessor();

			int administration = playerTrainingAccessor.GetAdministrationQuality().Score;
			int nurturing = playerTrainingAccessor.GetNurturingQuality().Score;
			int otherDuties = trainingAccessor.GetTroopAccessor().GetDutiesQuality().Score;

			EducationDisplayInfo educationInfo = new EducationDisplayInfo(playerTrainingAccessor.GetEducationQuality());

			return new ActivitiesDisplayInfo(administration, nurturing, otherDuties, educationInfo);
		}

		/// <summary>
		/// Passes on the original sender rather than this model; the century-action handler below
		/// does the same.
		/// </summary>
		private void TurnPassage_AllTurnsCompleted(object sender, EventArgs e)
		{
			AllTurnsCompleted?.Invoke(sender, null);
		}

		private void BroadcasterPlayer_SlotsAssignmentChanged(object sender, EventArgs e)
		{
			TrainingSlotsChanged?.Invoke(this, null);
		}
		private void BroadcasterTroop_SlotsAssignmentChanged(object sender, EventArgs e)
		{
			TrainingSlotsChanged?.Invoke(this, null);
		}

		private void CoreModel_CenturyRequiredActionChanged(object sender, EventArgs e)
		{
			CenturyRequiredActionChanged?.Invoke(sender, null);
		}

		private void EnforceTurn()
		{
			turnEnforcer.EnforceCurrentTurn();
		}

		public GenerationNurturing GetGenerationNurturing()
		{ return coreModel.GetGenerationNurturing(); }

		public void UpdateResumed()
		{
			coreModel.UpdateResumed();
		}
		public void OnFinished()
		{
			Finished?.Invoke(this, null);
		}

		/// <summary>
		/// Runs only once. It removes every handler attached in the constructor and the setters,
		/// then disposes the happening monitor, the mini-happening register and the core model. The
		/// turn passage, enforcer and accessors are not disposed here.
		/// </summary>
		public void Dispose()
		{
			if(!disposed)
			{
				disposed = true;

				if(stabilityApplier != null) stabilityApplier.StabilityApplied -= StabilityApplier_StabilityApplied;
				if(payRepeater != null) payRepeater.PayReceived -= PayRepeater_PayReceived;

				trainingAccessor.GetPlayerAccessor().Broadcaster.SlotsAssignmentChanged -= BroadcasterPlayer_SlotsAssignmentChanged;
				trainingAccessor.GetTroopAccessor().Broadcaster.SlotsAssignmentChanged -= BroadcasterTroop_SlotsAssignmentChanged;
				coreModel.CenturyRequiredActionChanged -= CoreModel_CenturyRequiredActionChanged;
				turnPassage.AllTurnsCompleted -= TurnPassage_AllTurnsCompleted;

				randomHappeningMonitor.Dispose();
				latestMiniHappeningRegister.Dispose();
				coreModel.Dispose();
			}
		}
	}
}
