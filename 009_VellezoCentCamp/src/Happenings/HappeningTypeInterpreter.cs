namespace Vellezo.Cent.Camp.Happenings
{
  /// <summary>
  /// Interprets a Happening based on the properties of the individual Happening
  /// and the Happening type rather than other Unity scripting elements.
  /// </summary>
  public class HappeningTypeInterpreter
  {
    private readonly HappeningTypeContainer container;

    public HappeningTypeInterpreter(HappeningTypeContainer container)
    {
      this.container = container;
    }

    /// <summary>
    /// Determines whether a Happening evolves around foraging.
    /// </summary>
    /// <param name="happening">The Happening to interpret</param>
    /// <returns>Whether the Happening evolves around foraging</returns>
    public bool IsForaging(Happening happening)
    {
      return IsType(happening, container.Foraging);
    }

    /// <summary>
    /// Determines whether a Happening evolves around building.
    /// </summary>
    /// <param name="happening">The Happening to interpret</param>
    /// <returns>Whether the Happening evolves around building</returns>
    public bool IsBuilding(Happening happening)
    {
      return IsType(happening, container.Building);
    }

    /// <summary>
    /// Determines whether a Happening is a narrative.
    /// </summary>
    /// <param name="happening">The Happening to interpret</param>
    /// <returns>Whether the Happening is a narrative</returns>
    public bool IsNarrative(Happening happening)
    {
      return IsType(happening, container.Narrative);
    }

    /// <summary>
    /// Types are compared by TypeId string, so this requires both the Happening's type and the
    /// container entry to be assigned.
    /// </summary>
    private bool IsType(Happening happening, HappeningType comparisonType)
    {
      // Two types with the same id are treated as equal, even if they are different assets.
      return happening.HappeningType.TypeId == comparisonType.TypeId;
    }
  }
}
