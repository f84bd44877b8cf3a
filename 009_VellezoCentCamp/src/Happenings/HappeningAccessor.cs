using Vellezo.Cent.CharacterSuperstructure.Entities.Accessors;
using Vellezo.Cent.Camp.Happenings.Mini;
using UnityEngine;

namespace Vellezo.Cent.Camp.Happenings
{
  /// <summary>
  /// Provides access to Happening configuration and state.
  /// </summary>
  public class HappeningAccessor : ScriptableObject
  {
    [SerializeField]
    private HappeningConfiguration happeningSettings;
    [Space]
    [SerializeField]
    private MiniHappeningConfiguration miniHappeningSettings;
    [Space]
    [SerializeField]
    private EntityAccessor entityAccessor;

    [System.NonSerialized]
    private RandomHappeningTracker randomHappeningTracker;
    [System.NonSerialized]
    private MiniHappeningAccessor miniAccessor;

    /// <summary>
    /// Sets up the state of Happenings.
    /// </summary>
    public void Initialize()
    {
      // The random tracker is rebuilt on every Initialize, which drops any tracked state until it
      // is loaded again.
      randomHappeningTracker = new RandomHappeningTracker(happeningSettings);
      // The mini accessor is created once only, so the CenturyTransferred handler is subscribed
      // only once even if Initialize is called again.
      if (miniAccessor == null)
      {
        miniAccessor = new MiniHappeningAccessor(miniHappeningSettings);
        entityAccessor.GetCenturyAccessor().Broadcaster.CenturyTransferred += Broadcaster_CenturyTransferred;
      }
    }

    /// <summary>
    /// Gets the random Happening tracker.
    /// </summary>
    /// <returns>The tracker</returns>
    public RandomHappeningTracker GetRandomTracker()
    {
      return randomHappeningTracker;
    }

    /// <summary>
    /// Gets the mini happening accessor.
    /// </summary>
    /// <returns>The tracker</returns>
    public MiniHappeningAccessor GetMiniAccessor()
    {
      return miniAccessor;
    }

    private void Broadcaster_CenturyTransferred(object sender, System.EventArgs e)
    {
      // A transfer to another century clears only the per-century usage counts; the overall counts
      // are kept.
      miniAccessor.GetLimitedUsageCentury().Reset();
    }

    /// <summary>
    /// Is called on component OnValidate.
    /// </summary>
    private void OnValidate()
    {
    }
  }
}
