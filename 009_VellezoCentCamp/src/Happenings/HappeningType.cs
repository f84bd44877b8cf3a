using UnityEngine;

namespace Vellezo.Cent.Camp.Happenings
{
  /// <summary>
  /// Determines the criteria for how a Happening relates to the large variety of Happenings.
  /// </summary>
  [CreateAssetMenu(fileName = "Happening Type", menuName = "Cent/Camp/Happening Type")]
  public class HappeningType : ScriptableObject
  {
    /// <summary>
    /// The type is matched by this id, not by asset reference, so two assets with the same id count
    /// as the same type.
    /// </summary>
    [SerializeField]
    private string typeId;

    /// <summary>
    /// Gets the Id of the Happening type.
    /// </summary>
    public string TypeId
    {
      get
      {
        return this.typeId;
      }
    }

    /// <summary>
    /// Is called on component OnValidate.
    /// </summary>
    private void OnValidate()
    {
    }
  }
}
