using Vellezo.Cent.CharacterSuperstructure.Expertise;

namespace Vellezo.Cent.CharacterSuperstructure.UI.Expertise
{
    /* Concrete assignment/upgrade view for troops expertise attributes. */
    public class ExpertiseAssignmentViewTroop : ExpertiseAssignmentView, IExpertiseAssignmentViewTroop
    {
    }
}
