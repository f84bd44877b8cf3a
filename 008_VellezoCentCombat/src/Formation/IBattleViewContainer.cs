/*
 * Opens the engagement, lull and decoration assignment views, each returned as its own interface,
 * and closes the container.
 */
using Vellezo.Cent.CharacterSuperstructure.Deeds;
using Vellezo.Cent.Combat.Formation.Engagement;
using Vellezo.Cent.Combat.Formation.Lull;

namespace Vellezo.Cent.Combat.Formation
{
    public interface IBattleViewContainer
    {
        IEngagementView OpenEngagement();
        ILullView OpenLull();
        IDecorationAssignmentView OpenDecorationAssignment();
        void Close();
    }
}
