/*
 * Receives a CenturyOverview to initialize the century overview display.
 */
namespace Vellezo.Cent.CharacterSuperstructure.Entities.Summaries
{
    public interface ICenturyOverviewDisplay
    {
        void InitOverview(CenturyOverview overview);
    }
}
