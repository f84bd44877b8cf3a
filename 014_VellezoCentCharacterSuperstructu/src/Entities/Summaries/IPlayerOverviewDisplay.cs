/*
 * Initializes the player overview display from a PlayerOverview.
 */
namespace Vellezo.Cent.CharacterSuperstructure.Entities.Summaries
{
    public interface IPlayerOverviewDisplay
    {
        void InitOverview(PlayerOverview overview);
    }
}
