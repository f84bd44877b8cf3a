using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Vellezo.Cent.Camp.Happenings.Mini;

namespace Vellezo.Cent.Camp.Persistence.Happenings
{
  /// <summary>
  /// Saved instance of random happenings.
  /// </summary>
  [Serializable]
  public class SavedHappening : ISerializable
  {
    private readonly IReadOnlyCollection<string> usedNonRepeatable;
    private readonly IReadOnlyCollection<string> recent;
    private readonly SavedMiniHappening miniHappenings;

    /// <summary>
    /// Creates new saved happening data.
    /// </summary>
    /// <param name="usedNonRepeatable">Already used random happenings</param>
    /// <param name="recent">Recent random happenings</param>
    public SavedHappening(IReadOnlyCollection<string> usedNonRepeatable, IReadOnlyCollection<string> recent, SavedMiniHappening miniHappenings)
    {
      this.usedNonRepeatable = usedNonRepeatable;
      this.recent = recent;
      this.miniHappenings = miniHappenings;
    }

    /// <summary>
    /// Serialization autoinject.
    /// </summary>
    /// <param name="info">Serialization info</param>
    /// <param name="context">Streaming context</param>
    public SavedHappening(SerializationInfo info, StreamingContext context)
    {
      // Key names must match those written in GetObjectData; "consumed" holds the used
      // non-repeatable ids.
      usedNonRepeatable = (IReadOnlyCollection<string>) info.GetValue("consumed", typeof(IReadOnlyCollection<string>));
      recent = (IReadOnlyCollection<string>) info.GetValue("recent", typeof(IReadOnlyCollection<string>));
      miniHappenings = (SavedMiniHappening) info.GetValue("mini", typeof(SavedMiniHappening));
    }

    /// <summary>
    /// Gets non-repeatable used random happenings.
    /// </summary>
    public IReadOnlyCollection<string> UsedNonRepeatable
    {
      get
      {
        return this.usedNonRepeatable;
      }
    }

    /// <summary>
    /// Gets repeatable recent random happenings.
    /// </summary>
    public IReadOnlyCollection<string> RecentRepeatable
    {
      get
      {
        return this.recent;
      }
    }

    /// <summary>
    /// Gets mini happening data.
    /// </summary>
    public SavedMiniHappening MiniHappenings
    {
      get
      {
        return this.miniHappenings;
      }
    }

    /// <summary>
    /// Serialization autogather.
    /// </summary>
    /// <param name="info">Serialization info</param>
    /// <param name="context">Streaming context</param>
    public void GetObjectData(SerializationInfo info, StreamingContext context)
    {
      // Changing these key strings would keep existing saves from loading, because the constructor
      // reads the same names.
      info.AddValue("consumed", this.usedNonRepeatable);
      info.AddValue("recent", this.recent);
      info.AddValue("mini", this.miniHappenings);
    }
  }
}
