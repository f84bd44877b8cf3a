/*
 * Initializes a display from one CenturyPersonOverview.
 */
namespace Vellezo.Cent.CharacterSuperstructure.Entities.Summaries
{
    public interface ICenturyPersonOverviewDisplay
    {
        void InitOverview(CenturyPersonOverview overview);
    }

}
