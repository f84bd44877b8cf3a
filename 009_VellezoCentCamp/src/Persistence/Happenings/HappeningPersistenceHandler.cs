using Vellezo.Cent.Camp.Happenings;
using Vellezo.Cent.Camp.Happenings.Mini;
using UnityEngine;

namespace Vellezo.Cent.Camp.Persistence.Happenings
{
  /// <summary>
  /// Interface to storing and retrieving happenings-related data.
  /// </summary>
  public class HappeningPersistenceHandler : ScriptableObject
  {
    [SerializeField]
    private HappeningAccessor accessor;

    /// <summary>
    /// Stores happening-related data.
    /// </summary>
    /// <returns>The current events data to be saved</returns>
    public SavedHappening GetData()
    {
      HappeningDataSaver saver = new HappeningDataSaver(accessor);
      // The argument order must match the SavedHappening constructor: used non-repeatable, recent,
      // then mini data.
      return new SavedHappening(saver.GetUsedNonRepeatable(), saver.GetRecent(), saver.GetSaveDataMini());
    }

    /// <summary>
    /// Loads happening-related data.
    /// </summary>
    /// <param name="savedHappening">The data to be loaded</param>
    public void LoadData(SavedHappening savedHappening)
    {
      HappeningDataLoader loader = new HappeningDataLoader(accessor);
      loader.LoadData(savedHappening);
    }

    /// <summary>
    /// Is called on component OnValidate.
    /// </summary>
    private void OnValidate()
    {
    }
  }
}
