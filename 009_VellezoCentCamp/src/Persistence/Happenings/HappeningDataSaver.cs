using System.Collections.Generic;
using Vellezo.Cent.Camp.Happenings;
using Vellezo.Cent.Camp.Happenings.Mini;
using UnityEngine;

namespace Vellezo.Cent.Camp.Persistence.Happenings
{
  /// <summary>
  /// Produces save data from live(ish) happening data.
  /// </summary>
  public class HappeningDataSaver
  {
    private readonly HappeningAccessor accessor;

    public HappeningDataSaver(HappeningAccessor accessor)
    {
      this.accessor = accessor;
    }

    /// <summary>
    /// Fetches non-repeatable used random happenings.
    /// </summary>
    /// <returns>Used random happenings</returns>
    public IReadOnlyCollection<string> GetUsedNonRepeatable()
    {
      RandomHappeningTracker tracker = accessor.GetRandomTracker();
      // This returns the tracker's live collection, so the saved data refers to the same
      // collection rather than a snapshot.
      return tracker.UsedNonRepeatable;
    }

    /// <summary>
    /// Fetches recent random happenings.
    /// </summary>
    /// <returns>Recent random happenings</returns>
    public IReadOnlyCollection<string> GetRecent()
    {
      RandomHappeningTracker tracker = accessor.GetRandomTracker();
      return tracker.RecentHappenings;
    }

    /// <summary>
    /// Fetches mini happening data to save.
    /// </summary>
    /// <returns>Mini happening save data</returns>
    public SavedMiniHappening GetSaveDataMini()
    {
      MiniHappeningAccessor miniHappenings = accessor.GetMiniAccessor();
      // Only the remaining turns of the cooldown are saved, and the loader restores the cooldown
      // with Reset of this value.
      int latestCooldown = miniHappenings.GetMiniHappeningTracker().LatestCooldown.Remaining;
      int turnsNothing = miniHappenings.GetMiniHappeningTracker().TurnsNothing;
      // The recent mini happenings are copied into a new List, which matches the List type the
      // deserializing constructor casts to.
      List<string> recentHappenings = new List<string>();
      foreach (string recent in miniHappenings.GetMiniHappeningTracker().RecentHappenings)
      {
        recentHappenings.Add(recent);
      }
      // GetRaw gives (id, uses) pairs that the loader adds back after resetting the counters.
      IReadOnlyCollection<(string, int)> limitedOverall = miniHappenings.GetLimitedUsageOverall().GetRaw();
      IReadOnlyCollection<(string, int)> limitedCentury = miniHappenings.GetLimitedUsageCentury().GetRaw();
      return new SavedMiniHappening(latestCooldown, turnsNothing, recentHappenings, limitedOverall, limitedCentury);
    }
  }
}
