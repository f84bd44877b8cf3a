/*
 * Decides collapse from a century's remaining men and the configured threshold; a size strictly
 * below it is collapsed, while a size equal to it is not.
 */
namespace Vellezo.Cent.CharacterSuperstructure.Entities.Formation
{
	public class CenturySizeCollapseChecker
	{
		private ICenturySizeCollapsingConfiguration settings;
		
		public CenturySizeCollapseChecker(ICenturySizeCollapsingConfiguration settings)
		{
			this.settings = settings;
		}
		
		public bool IsCollapsed(CenturySize centurySize)
		{
			return centurySize.RemainingMen < settings.CollapseThreshold;
		}
	}
}
