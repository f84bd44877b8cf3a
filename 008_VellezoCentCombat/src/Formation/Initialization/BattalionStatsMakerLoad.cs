/*
 * Builds a battalion's stat set for a loaded battle. It passes the factory the StatsInitValueSet
 * given at construction, so every battalion made by one instance starts from the same saved
 * values.
 */
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation;
using Vellezo.Cent.Combat.Formation.Battalions;

namespace Vellezo.Cent.Combat.Formation.Initialization
{
	public class BattalionStatsMakerLoad : IBattalionStatsMaker
	{
		private StatsInitValueSet statsInitValues;

		public BattalionStatsMakerLoad(StatsInitValueSet statsInitValues)
		{
			this.statsInitValues = statsInitValues;
		}

		public BattalionStatSet MakeBattalionStatSet(MilitaryUnit unit, FormationSide side, BattalionFactory battalionFactory)
		{
			var stats = battalionFactory.MakeBattalionStats(unit, side, statsInitValues);
			return stats;
		}
	}
}
