using Vellezo.Cent.Camp.Happenings;
using Vellezo.Cent.Camp.Training;
using Vellezo.Cent.Camp.Training.Accessors;
using Vellezo.Cent.Camp.Training.Progress;
using Vellezo.Cen.Camp.Training;
using UnityEngine;

namespace Vellezo.Cent.Camp.Persistence.Training
{
  /// <summary>
  /// Interface to storing and retrieving all training-related persistent data.
  /// </summary>
  public class TrainingPersistenceHandler : ScriptableObject
  {
    [SerializeField]
    private TrainingAccessor accessor;
    [SerializeField]
    private IntensityConfiguration intensitySettings;
    [SerializeField]
    private SpecializationConfiguration specializationSettings;

    /// <summary>
    /// Gets the (partial) Training.
    /// </summary>
    /// <returns>The current partial training data</returns>
    public SavedTraining GetData()
    {
      // A new saver is made for each call, and it reads whatever the shared accessor holds at that
      // moment.
      TrainingDataSaver saver = new TrainingDataSaver(accessor);
      SavedPlayerTrainingManager saveDataPlayer = saver.GetPlayerSaveData();
      SavedTroopTrainingManager saveDataTroop = saver.GetTroopSaveData();
      SavedTraining saveData = new SavedTraining(saveDataPlayer, saveDataTroop);
      return saveData;
    }

    /// <summary>
    /// Loads (partial) Training.
    /// </summary>
    /// <param name="savedTraining">The data to be loaded</param>
    public void LoadData(SavedTraining savedTraining)
    {
      // The finder and loader are built per call from the serialized settings, so changes to those
      // assets are picked up on the next load.
      SpecializationFinder specializationFinder = new SpecializationFinder(specializationSettings);
      TrainingDataLoader loader = new TrainingDataLoader(accessor, specializationFinder, intensitySettings);
      loader.LoadData(savedTraining);
    }

    /// <summary>
    /// Is called on component OnValidate.
    /// </summary>
    private void OnValidate()
    {
    }
  }
}
