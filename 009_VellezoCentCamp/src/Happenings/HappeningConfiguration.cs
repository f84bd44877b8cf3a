using UnityEngine;

namespace Vellezo.Cent.Camp.Happenings
{
  /// <summary>
  /// Use to configure Happening behaviour.
  /// </summary>
  public class HappeningConfiguration : ScriptableObject, IHappeningConfiguration
  {
    [SerializeField]
    [Tooltip("How many repeatable Happenings must take place before the same Happening can be repeated")]
    private int beforeRepeat;

    /// <summary>
    /// Read through IHappeningConfiguration by the random tracker.
    /// </summary>
    public int BeforeRepeat
    {
      get
      {
        return beforeRepeat;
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
