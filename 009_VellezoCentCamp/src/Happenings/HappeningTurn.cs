namespace Vellezo.Cent.Camp.Happenings
{
  /// <summary>
  /// Maintains state of Happenings connected to a turn or fraction of a turn.
  /// </summary>
  public class HappeningTurn
  {
    private bool isTurnHappeningLaunched;

    public HappeningTurn()
    {
      // A new turn object starts with no Happening launched.
      this.isTurnHappeningLaunched = false;
    }

    /// <summary>
    /// Gets or sets whether a non-tiny Happening has already been launched during this turn.
    /// </summary>
    public bool IsTurnHappeningLaunched
    {
      get
      {
        return isTurnHappeningLaunched;
      }
      set
      {
        isTurnHappeningLaunched = value;
      }
    }
  }
}
