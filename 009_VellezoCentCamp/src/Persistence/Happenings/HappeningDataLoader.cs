using System.Collections.Generic;
using Vellezo.Cent.Camp.Happenings;
using Vellezo.Cent.Camp.Happenings.Mini;
using Vellezo.Cent.Common.Collections;

namespace Vellezo.Cent.Camp.Persistence.Happenings
{
  /// <summary>
  /// Loads saved happening data and gets it back into running state.
  /// </summary>
  public class HappeningDataLoader
  {
    private readonly HappeningAccessor accessor;

    public HappeningDataLoader(HappeningAccessor accessor)
    {
      this.accessor = accessor;
    }

    /// <summary>
    /// Loads saved data.
    /// </summary>
    /// <param name="dataToLoad">The data to load</param>
    public void LoadData(SavedHappening dataToLoad)
    {
      RandomHappeningTracker randomTracker = accessor.GetRandomTracker();
      // Both trackers are cleared before being refilled, so the result matches the save exactly
      // and is not merged with state from an earlier session.
      randomTracker.ClearNonRepeatable();
      foreach (string usedNonRepeatable in dataToLoad.UsedNonRepeatable)
      {
        randomTracker.AddNonRepeatable(usedNonRepeatable);
      }
      randomTracker.ClearRepeatable();
      // Recent repeatable ids are added in saved order, which keeps their order of recency when
      // they are added back.
      foreach (string recentRepeatable in dataToLoad.RecentRepeatable)
      {
        randomTracker.AddRepeatable(recentRepeatable);
      }
      LoadMini(dataToLoad.MiniHappenings);
    }

    /// <summary>
    /// Loads saved data for mini happenings.
    /// </summary>
    /// <param name="miniDataToLoad">The mini happening data to load</param>
    private void LoadMini(SavedMiniHappening miniDataToLoad)
    {
      MiniHappeningAccessor miniAccessor = accessor.GetMiniAccessor();
      // The cooldown counter is reset to the saved remaining value rather than being replaced by a
      // new object.
      miniAccessor.GetMiniHappeningTracker().LatestCooldown.Reset(miniDataToLoad.LatestCooldown);
      miniAccessor.GetMiniHappeningTracker().TurnsNothing = miniDataToLoad.TurnsNothing;
      LimitedSizeList<string> recentHappenings = miniAccessor.GetMiniHappeningTracker().RecentHappenings;
      // The recent list is cleared first; if its size limit is smaller than the saved list, the
      // limited list decides which entries remain.
      recentHappenings.Clear();
      foreach (string recent in miniDataToLoad.RecentHappenings)
      {
        recentHappenings.Add(recent);
      }
      LoadLimitedUsageCounter(miniAccessor.GetLimitedUsageOverall(), miniDataToLoad.LimitedUsageOverall);
      LoadLimitedUsageCounter(miniAccessor.GetLimitedUsageCentury(), miniDataToLoad.LimitedUsageCentury);
    }

    /// <summary>
    /// Loads saved data for limited usage counters.
    /// </summary>
    /// <param name="counter">The usage counter to be populated</param>
    /// <param name="counterDataToLoad">The usage counter data to load</param>
    private void LoadLimitedUsageCounter(UsageCounter<string> counter, IReadOnlyCollection<(string, int)> counterDataToLoad)
    {
      // Each counter is reset before the saved pairs are added, so counts are not added on top of
      // existing usage.
      counter.Reset();
      foreach ((string happening, int uses) in counterDataToLoad)
      {
        counter.Add(happening, uses);
      }
    }
  }
}
