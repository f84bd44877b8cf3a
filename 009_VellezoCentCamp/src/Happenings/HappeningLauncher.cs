using System;

namespace Vellezo.Cent.Camp.Happenings
{
  /// <summary>
  /// Launches Happening narrations from the Happening Monobehaviour.
  /// </summary>
  public class HappeningLauncher
  {
    private Happening happening;
    private bool isRandom;
    private bool isRepeatable;
    private readonly HappeningTypeInterpreter interpreter;
    private readonly HappeningTurn happeningTurn;

    public event EventHandler<RandomHappeningEventArgs> RandomHappeningLaunched;
    public event EventHandler<string> FixedHappeningLaunched;

    /// <summary>
    /// Creates new Happening launcher.
    /// </summary>
    /// <param name="interpreter">The Happening type interpreter</param>
    /// <param name="happeningTurn">The logic for the fractional turn Happening logic belongs to</param>
    public HappeningLauncher(HappeningTypeInterpreter interpreter, HappeningTurn happeningTurn)
    {
      this.interpreter = interpreter;
      this.happeningTurn = happeningTurn;
    }

    /// <summary>
    /// Gets whether there is a useful Happening.
    /// </summary>
    public bool HasHappening
    {
      get
      {
        return this.happening != null;
      }
    }

    /// <summary>
    /// Gets whether there is a useful Happening evolving around foraging.
    /// </summary>
    public bool HasForagingHappening
    {
      get
      {
        return HasHappening && interpreter.IsForaging(happening);
      }
    }

    /// <summary>
    /// Gets whether there is a useful Happening evolving around building.
    /// </summary>
    public bool HasBuildingHappening
    {
      get
      {
        return HasHappening && interpreter.IsBuilding(happening);
      }
    }

    /// <summary>
    /// Gets whether there is a useful narrative Happening.
    /// </summary>
    public bool HasNarrativeHappening
    {
      get
      {
        return HasHappening && interpreter.IsNarrative(happening);
      }
    }

    /// <summary>
    /// Gets whether a Happening has already been launched this turn.
    /// </summary>
    public bool IsAlreadyLaunched
    {
      get
      {
        return happeningTurn.IsTurnHappeningLaunched;
      }
    }

    /// <summary>
    /// Sets a Happening that is fixed for this turn.
    /// </summary>
    /// <param name="happening">The Happening to launch</param>
    public void SetHappeningFixed(Happening happening)
    {
      this.happening = happening;
      this.isRandom = false;
      this.isRepeatable = false;
    }

    /// <summary>
    /// Sets a Happening that has been chosen at random.
    /// </summary>
    /// <param name="happening">The Happening to launch</param>
    public void SetHappeningRandom(Happening happening, bool isRepeatable)
    {
      this.happening = happening;
      this.isRandom = true;
      this.isRepeatable = isRepeatable;
    }

    /// <summary>
    /// Unsets any Happening for this turn.
    /// </summary>
    public void UnsetHappening()
    {
      this.happening = null;
      this.isRandom = false;
      this.isRepeatable = false;
    }

    /// <summary>
    /// Launches this turn's Happening, if one has been set.
    /// </summary>
    public void LaunchHappening()
    {
      // This requires a Happening to be set; the turn flag is raised right after launching.
      happening.Launch();
      happeningTurn.IsTurnHappeningLaunched = true;
      // Random launches report whether they can repeat, so the tracker can record them as
      // non-repeatable or recent; fixed launches report only their id.
      if (isRandom)
      {
        RandomHappeningLaunched?.Invoke(this, new RandomHappeningEventArgs(happening.HappeningId, isRepeatable));
      }
      else
      {
        FixedHappeningLaunched?.Invoke(this, happening.HappeningId);
      }
      // The Happening is cleared after launching so it cannot be launched twice.
      UnsetHappening();
    }
  }
}
