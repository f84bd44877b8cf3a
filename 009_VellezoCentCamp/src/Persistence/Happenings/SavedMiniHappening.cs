using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Vellezo.Cent.Camp.Persistence.Happenings
{
  /// <summary>
  /// Saved instance of mini happenings.
  /// </summary>
  [Serializable]
  public class SavedMiniHappening : ISerializable
  {
    private readonly int latestCooldown;
    private readonly int turnsNothing;
    private readonly IReadOnlyCollection<string> recentHappenings;
    private readonly IReadOnlyCollection<(string, int)> limitedUsageOverall;
    private readonly IReadOnlyCollection<(string, int)> limitedUsageCentury;

    /// <summary>
    /// Creates new saved mini happening data.
    /// </summary>
    /// <param name="latestCooldown">Remaining cooldown</param>
    /// <param name="turnsNothing">Do-nothing turns</param>
    public SavedMiniHappening(
        int latestCooldown,
        int turnsNothing,
        IReadOnlyCollection<string> recentHappenings,
        IReadOnlyCollection<(string, int)> limitedUsageOverall,
        IReadOnlyCollection<(string, int)> limitedUsageCentury)
    {
      this.latestCooldown = latestCooldown;
      this.turnsNothing = turnsNothing;
      this.recentHappenings = recentHappenings;
      this.limitedUsageOverall = limitedUsageOverall;
      this.limitedUsageCentury = limitedUsageCentury;
    }

    /// <summary>
    /// Serialization autoinject.
    /// </summary>
    /// <param name="info">Serialization info</param>
    /// <param name="context">Streaming context</param>
    public SavedMiniHappening(SerializationInfo info, StreamingContext context)
    {
      // The constructor reads the same five keys as GetObjectData; the lists are cast to List, so
      // whatever is stored under them must deserialize as a List.
      latestCooldown = info.GetInt32("cooldown");
      turnsNothing = info.GetInt32("consecutiveNothing");
      recentHappenings = (List<string>)info.GetValue("recent", typeof(List<string>));
      limitedUsageOverall = (List<(string, int)>)info.GetValue("limitedOverall", typeof(List<(string, int)>));
      limitedUsageCentury = (List<(string, int)>)info.GetValue("limitedCentury", typeof(List<(string, int)>));
    }

    /// <summary>
    /// Gets the cooldown of the last Mini happening.
    /// </summary>
    public int LatestCooldown
    {
      get
      {
        return this.latestCooldown;
      }
    }

    /// <summary>
    /// Gets the number of turns without Mini happenings.
    /// </summary>
    public int TurnsNothing
    {
      get
      {
        return this.turnsNothing;
      }
    }

    /// <summary>
    /// Gets the recent Mini happenings.
    /// </summary>
    public IReadOnlyCollection<string> RecentHappenings
    {
      get
      {
        return this.recentHappenings;
      }
    }

    /// <summary>
    /// Gets the Limited Usage Counter data for overall happenings.
    /// </summary>
    public IReadOnlyCollection<(string, int)> LimitedUsageOverall
    {
      get
      {
        return this.limitedUsageOverall;
      }
    }

    /// <summary>
    /// Gets the Limited Usage Counter data for this century happenings.
    /// </summary>
    public IReadOnlyCollection<(string, int)> LimitedUsageCentury
    {
      get
      {
        return this.limitedUsageCentury;
      }
    }

    /// <summary>
    /// Serialization autogather.
    /// </summary>
    /// <param name="info">Serialization info</param>
    /// <param name="context">Streaming context</param>
    public void GetObjectData(SerializationInfo info, StreamingContext context)
    {
      // Keep these keys in step with the serialization constructor above.
      info.AddValue("cooldown", latestCooldown);
      info.AddValue("consecutiveNothing", turnsNothing);
      info.AddValue("recent", recentHappenings);
      info.AddValue("limitedOverall", limitedUsageOverall);
      info.AddValue("limitedCentury", limitedUsageCentury);
    }
  }
}
