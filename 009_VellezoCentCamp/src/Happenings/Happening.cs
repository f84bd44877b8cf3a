using Vellezo.Cent.Common.General;
using UnityEngine;

namespace Vellezo.Cent.Camp.Happenings
{
  /// <summary>
  /// A Happening is something that can happen in camp,
  /// Used for Random Happenings and all forms of condition dependent happenings.
  /// </summary>
  [CreateAssetMenu(fileName = "Happening", menuName = "Cent/Camp/Happening")]
  public class Happening : ScriptableObject
  {
    [SerializeField]
    private string happeningId;
    [SerializeField]
    private HappeningType happeningType;
    [SerializeField]
    [Tooltip("The condition that must be satisfied for this Happening to be possible")]
    private ConditionAbstract condition;
    [SerializeField]
    [Tooltip("The narration launched for this happening")]
    private NarrationAbstract narration;

    /// <summary>
    /// Gets the Happening ID.
    /// </summary>
    public string HappeningId
    {
      get
      {
        return this.happeningId;
      }
    }

    /// <summary>
    /// Gets the Happening type.
    /// </summary>
    public HappeningType HappeningType
    {
      get
      {
        return this.happeningType;
      }
    }

    /// <summary>
    /// Determines whether this Happening cacan happen as defined by its condition.
    /// </summary>
    /// <returns>Whether this Happening can happen</returns>
    public bool CanHappen()
    {
      // This requires a condition to be assigned in the asset.
      return condition.IsSatisfied();
    }

    /// <summary>
    /// Triggers the Narration behind this Happening.
    /// </summary>
    public void Launch()
    {
      // This only starts the narration; the launcher records the launch and raises the events.
      narration.StartNarration();
    }

    /// <summary>
    /// Is called on component OnValidate.
    /// </summary>
    private void OnValidate()
    {
    }
  }
}
