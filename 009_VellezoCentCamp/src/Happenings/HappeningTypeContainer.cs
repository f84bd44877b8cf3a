using UnityEngine;

namespace Vellezo.Cent.Camp.Happenings
{
  /// <summary>
  /// Makes a binding between a Happening type and a simple code reference.
  /// </summary>
  public class HappeningTypeContainer : ScriptableObject
  {
    /// <summary>
    /// These three fields are the reference types that HappeningTypeInterpreter compares against.
    /// </summary>
    [SerializeField]
    private HappeningType narrative;
    [SerializeField]
    private HappeningType foraging;
    [SerializeField]
    private HappeningType building;

    /// <summary>
    /// Gets the Happening type for narratives.
    /// </summary>
    public HappeningType Narrative
    {
      get
      {
        return this.narrative;
      }
    }

    /// <summary>
    /// Gets the Happening type for foraging.
    /// </summary>
    public HappeningType Foraging
    {
      get
      {
        return this.foraging;
      }
    }

    /// <summary>
    /// Gets the Happening type for building.
    /// </summary>
    public HappeningType Building
    {
      get
      {
        return this.building;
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
