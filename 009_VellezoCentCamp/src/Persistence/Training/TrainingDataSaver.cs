/*
 * Builds the player and troop halves of training save data by reading live state through the
 * shared TrainingAccessor and wrapping each part in a record object. The two getters are
 * independent, keep no state of their own and read whatever the accessor holds when called. Troop
 * specializations are flattened into pairs of character id and specialization id.
 */
using System.Collections.Generic;
using System.Linq;
using Vellezo.Cent.Camp.Training;
using Vellezo.Cent.Camp.Training.Accessors;
using Vellezo.Cent.Camp.Training.Plans;

namespace Vellezo.Cent.Camp.Persistence.Training
{
  /// <summary>
  /// Produces save data from live(ish) training data.
  /// </summary>
  public class TrainingDataSaver
  {
    private readonly TrainingAccessor accessor;

    public TrainingDataSaver(TrainingAccessor accessor)
    {
      this.accessor = accessor;
    }

    /// <summary>
    /// Fetches player training save data.
    /// </summary>
    /// <returns>Saved player training data</returns>
    public SavedPlayerTrainingManager GetPlayerSaveData()
    {
      PlayerTrainingAccessor playerAccessor = accessor.GetPlayerAccessor();
      TrainingPlanPlayerRecord planRecord = new TrainingPlanPlayerRecord(playerAccessor.GetTrainingPlan());
      int administration = playerAccessor.GetAdministrationQuality().Score;
      int nurturing = playerAccessor.GetNurturingQuality().Score;
      // The loader later feeds this record's turns without training, current progress and
      // improvements done back into InitState.
      EducationTrackerRecord education = new EducationTrackerRecord(playerAccessor.GetEducationQuality());
      TrainingStatisticsPlayerRecord stats = new TrainingStatisticsPlayerRecord(playerAccessor.GetHistory());
      SavedPlayerTrainingManager saveData = new SavedPlayerTrainingManager(
          planRecord, administration, nurturing, education, stats);
      return saveData;
    }

    /// <summary>
    /// Fetches troop training save data.
    /// </summary>
    /// <returns>Saved troop training data</returns>
    public SavedTroopTrainingManager GetTroopSaveData()
    {
      TroopTrainingAccessor troopAccessor = accessor.GetTroopAccessor();
      TrainingPlanTroopRecord planRecord = new TrainingPlanTroopRecord(troopAccessor.GetTrainingPlan());
      // The memento pairs each character id with its specialization, which can be null.
      IEnumerable<(long, Specialization)> specializationMemento = troopAccessor.GetManager().MakeSpecializationMemento();
      List<CharacterSpecializationRecord> specializations = new List<CharacterSpecializationRecord>();
      foreach ((long characterId, Specialization value) in specializationMemento)
      {
        // A null specialization becomes string.Empty, so every character in the memento still gets
        // a record. On load, each stored id is passed to SpecializationFinder.TryGetById.
        string specializationName = value?.SpecializationId ?? string.Empty;
        CharacterSpecializationRecord characterSpecialization = new CharacterSpecializationRecord(characterId, specializationName);
        specializations.Add(characterSpecialization);
      }
      int dutiesScore = troopAccessor.GetDutiesQuality().Score;
      TrainingStatisticsCenturyRecord stats = new TrainingStatisticsCenturyRecord(troopAccessor.GetHistory());
      SavedTroopTrainingManager saveData = new SavedTroopTrainingManager(planRecord, specializations, dutiesScore, stats);
      return saveData;
    }
  }
}
