namespace Vellezo.Cent.CharacterSuperstructure.Expertise
{
    /// <summary>
    /// The troop's view holds only the shared abilities.
    /// </summary>
    public interface IExpertiseAssignmentViewTroop : IExpertiseAssignmentView
    {
    }
}
