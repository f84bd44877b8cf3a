using System.Collections.Generic;
using Vellezo.Cent.Camp.Training;
using Vellezo.Cent.Camp.Training.Accessors;
using Vellezo.Cent.Camp.Training.Plans;
using Vellezo.Cent.Camp.Training.Progress;
using Vellezo.Cen.Camp.Training;

namespace Vellezo.Cent.Camp.Persistence.Training
{
  /// <summary>
  /// Loads saved training data and gets it back into running state.
  /// </summary>
  public class TrainingDataLoader
  {
    private readonly TrainingAccessor accessor;
    private readonly SpecializationFinder specializationFinder;
    private readonly IIntensityConfiguration intensitySettings;

    public TrainingDataLoader(
        TrainingAccessor accessor,
        SpecializationFinder specializationFinder,
        IIntensityConfiguration intensitySettings)
    {
      this.accessor = accessor;
      this.specializationFinder = specializationFinder;
      this.intensitySettings = intensitySettings;
    }

    /// <summary>
    /// Loads saved data.
    /// </summary>
    /// <param name="dataToLoad">The data to load</param>
    public void LoadData(SavedTraining dataToLoad)
    {
      // The accessor resets its training state first, because the loaders below only set or append
      // values onto whatever is already there.
      accessor.CreateNewTraining();
      // Player data is loaded before troop data, but the two parts touch separate accessors, so
      // their order is not relied on here.
      LoadPlayerTraining(dataToLoad.Player);
      LoadTroopTraining(dataToLoad.Troop);
    }

    /// <summary>
    /// Loads saved player training data.
    /// </summary>
    /// <param name="playerDataToLoad">The player data to load</param>
    public void LoadPartialPlayer(SavedPlayerTrainingManager playerDataToLoad)
    {
      // This does not reset anything, so history registers keep their current entries and the
      // loaded values are appended after them.
      LoadPlayerTraining(playerDataToLoad);
    }

    /// <summary>
    /// Loads saved troop training plan.
    /// </summary>
    /// <param name="troopPlanRecord">The training plan record to load</param>
    public void LoadPartialTroopPlan(TrainingPlanTroopRecord troopPlanRecord)
    {
      // Only the troop plan is replaced; specializations, the duties score and the troop history
      // stay as they are.
      LoadTroopPlan(accessor.GetTroopAccessor().GetTrainingPlan(), troopPlanRecord);
    }

    #region Player
    /// <summary>
    /// Loads player training data without resetting.
    /// </summary>
    /// <param name="playerDataToLoad">Player training data to load</param>
    private void LoadPlayerTraining(SavedPlayerTrainingManager playerDataToLoad)
    {
      PlayerTrainingAccessor playerAccessor = accessor.GetPlayerAccessor();
      LoadPlayerPlan(playerAccessor.GetTrainingPlan(), playerDataToLoad.TrainingPlan);
      playerAccessor.GetAdministrationQuality().Score = playerDataToLoad.ScoreAdministration;
      playerAccessor.GetNurturingQuality().Score = playerDataToLoad.ScoreNurturing;
      EducationTrackerRecord tracker = playerDataToLoad.EducationTracker;
      // Education progress is restored through InitState as a whole rather than field by field, so
      // the three values are set together.
      playerAccessor.GetEducationQuality().InitState(tracker.TurnsWithoutTraining, tracker.CurrentProgress, tracker.ImprovementsDone);
      // History is loaded last, after the plan and scores, and is appended onto the live
      // registers.
      LoadPlayerTrainingHistory(playerAccessor.GetHistory(), playerDataToLoad.Statistics);
    }

    /// <summary>
    /// Loads training history.
    /// </summary>
    /// <param name="history">Training history to load</param>
    /// <param name="historyRecord">Saved training history data</param>
    private void LoadPlayerTrainingHistory(TrainingStatisticsPlayer history, TrainingStatisticsPlayerRecord historyRecord)
    {
      LoadCommonTrainingHistory(history, historyRecord);
      LoadIntensityRegister(history.Administration, historyRecord.Administration);
      LoadIntensityRegister(history.Nurturing, historyRecord.Nurturing);
    }
    #endregion

    #region Troop
    /// <summary>
    /// Loads troop training data without resetting.
    /// </summary>
    /// <param name="troopDataToLoad">Troop training data to load</param>
    private void LoadTroopTraining(SavedTroopTrainingManager troopDataToLoad)
    {
      TroopTrainingAccessor troopAccessor = accessor.GetTroopAccessor();
      LoadTroopPlan(troopAccessor.GetTrainingPlan(), troopDataToLoad.TrainingPlan);
      // Each saved character id is assigned its specialization again; a record saved with an empty
      // id stands for a character without one.
      foreach (CharacterSpecializationRecord specialization in troopDataToLoad.Specializations)
      {
        // The result of TryGetById is ignored, so an unknown or empty id passes whatever
        // searchedSpec holds on failure to SetSpecialization.
        specializationFinder.TryGetById(specialization.SpecializationId, out Specialization searchedSpec);
        troopAccessor.GetManager().SetSpecialization(specialization.CharacterId, searchedSpec);
      }
      troopAccessor.GetDutiesQuality().Score = troopDataToLoad.ScoreOtherDuties;
      LoadCenturyTrainingHistory(troopAccessor.GetHistory(), troopDataToLoad.Statistics);
    }

    /// <summary>
    /// Loads troop training history.
    /// </summary>
    /// <param name="history">Training history to load</param>
    /// <param name="historyRecord">Saved training history data</param>
    private void LoadCenturyTrainingHistory(TrainingStatisticsCentury history, TrainingStatisticsCenturyRecord historyRecord)
    {
      LoadCommonTrainingHistory(history, historyRecord);
      LoadIntensityRegister(history.Drill, historyRecord.Drill);
      LoadIntensityRegister(history.OtherDuties, historyRecord.OtherDuties);
      // Efficiencies are registered one at a time in saved order, so the live history sees them in
      // the same sequence as when they were recorded.
      foreach (float value in historyRecord.StressEfficiencies)
      {
        history.RegisterStressEfficiency(value);
      }
      foreach (float value in historyRecord.PersonDrillEfficiencies)
      {
        history.RegisterPersonDrillEfficiency(value);
      }
      foreach (float value in historyRecord.NurturingEfficiencies)
      {
        history.RegisterNurturingEfficiency(value);
      }
      // The turn count is set directly instead of being derived from the registered entries.
      history.TrainingTurns = historyRecord.TrainingTurns;
    }
    #endregion

    #region Training Plans
    /// <summary>
    /// Loads training plan for player.
    /// </summary>
    /// <param name="trainingPlan">Training plan to load</param>
    /// <param name="planRecord">Saved training plan data</param>
    private void LoadPlayerPlan(TrainingPlanPlayer trainingPlan, TrainingPlanPlayerRecord planRecord)
    {
      // One loader is shared by every intensity of this plan, so they all draw on the same
      // TrainingSlots.
      IntensityTrainingLoader trainingLoader = new IntensityTrainingLoader(trainingPlan.TrainingSlots, intensitySettings);
      // The call order decides the order in which trainings are loaded into the shared slots;
      // player skills come before administration and nurturing, then attributes.
      LoadCommonPlanSkills(trainingPlan, planRecord, trainingLoader);
      trainingLoader.LoadTraining(trainingPlan.Administration, planRecord.IntensityAdministration);
      trainingLoader.LoadTraining(trainingPlan.Nurturing, planRecord.IntensityNurturing);
      LoadCommonPlanAttributes(trainingPlan, planRecord, trainingLoader);
      // Education and hardship are on/off flags and are not loaded through the intensity loader.
      trainingPlan.Education.IsActive = planRecord.Education;
      trainingPlan.Hardship.IsActive = planRecord.Hardship;
    }

    /// <summary>
    /// Loads training plan for troop.
    /// </summary>
    /// <param name="trainingPlan">Training plan to load</param>
    /// <param name="planRecord">Saved training plan data</param>
    private void LoadTroopPlan(TrainingPlanTroop trainingPlan, TrainingPlanTroopRecord planRecord)
    {
      IntensityTrainingLoader trainingLoader = new IntensityTrainingLoader(trainingPlan.TrainingSlots, intensitySettings);
      // Drill is loaded before the common skills here, unlike the player plan, so it is placed in
      // the shared slots first.
      trainingLoader.LoadTraining(trainingPlan.Drill, planRecord.IntensityDrill);
      LoadCommonPlanSkills(trainingPlan, planRecord, trainingLoader);
      trainingLoader.LoadTraining(trainingPlan.OtherDuties, planRecord.IntensityDuties);
      LoadCommonPlanAttributes(trainingPlan, planRecord, trainingLoader);
      // The artillery flag is set after the drill intensity has been loaded.
      trainingPlan.Drill.IsArtilleryActive = planRecord.Artillery;
    }

    /// <summary>
    /// Loads common parts of saved skill training plan data.
    /// </summary>
    /// <param name="plan">Training plan to load</param>
    /// <param name="planRecord">Saved training plan data</param>
    /// <param name="intensityTrainingLoader">To load saved intensity training plan data</param>
    private void LoadCommonPlanSkills(TrainingPlanBase plan, TrainingPlanBaseRecord planRecord, IntensityTrainingLoader intensityTrainingLoader)
    {
      intensityTrainingLoader.LoadTraining(plan.Sword, planRecord.IntensitySword);
      intensityTrainingLoader.LoadTraining(plan.Shield, planRecord.IntensityShield);
      intensityTrainingLoader.LoadTraining(plan.Javelin, planRecord.IntensityJavelin);
    }

    /// <summary>
    /// Loads common parts of saved attribute training plan data.
    /// </summary>
    /// <param name="plan">Training plan to load</param>
    /// <param name="planRecord">Saved training plan data</param>
    /// <param name="intensityTrainingLoader">To load saved intensity training plan data</param>
    private void LoadCommonPlanAttributes(TrainingPlanBase plan, TrainingPlanBaseRecord planRecord, IntensityTrainingLoader intensityTrainingLoader)
    {
      intensityTrainingLoader.LoadTraining(plan.Strength, planRecord.IntensityStrength);
      intensityTrainingLoader.LoadTraining(plan.Constitution, planRecord.IntensityConstitution);
      intensityTrainingLoader.LoadTraining(plan.Quickness, planRecord.IntensityQuickness);
      intensityTrainingLoader.LoadTraining(plan.Coordination, planRecord.IntensityCoordination);
    }
    #endregion

    /// <summary>
    /// Loads common parts of training history.
    /// </summary>
    /// <param name="history">Training history to load</param>
    /// <param name="historyRecord">Saved training history data</param>
    private void LoadCommonTrainingHistory(TrainingStatistics history, TrainingStatisticsRecord historyRecord)
    {
      LoadIntensityRegister(history.Sword, historyRecord.Sword);
      LoadIntensityRegister(history.Shield, historyRecord.Shield);
      LoadIntensityRegister(history.Javelin, historyRecord.Javelin);
      LoadIntensityRegister(history.Strength, historyRecord.Strength);
      LoadIntensityRegister(history.Constitution, historyRecord.Constitution);
      LoadIntensityRegister(history.Quickness, historyRecord.Quickness);
      LoadIntensityRegister(history.Coordination, historyRecord.Coordination);
    }

    /// <summary>
    /// Loads a saved intensity register into a live one.
    /// </summary>
    /// <param name="intensityRegister">The model to be populated</param>
    /// <param name="registerRecord">The loaded data</param>
    private void LoadIntensityRegister(IntensityRegister intensityRegister, IReadOnlyCollection<int> registerRecord)
    {
      // Values are appended in stored order; an empty record leaves the register unchanged.
      foreach (int register in registerRecord)
      {
        intensityRegister.Add(register);
      }
    }
  }
}
