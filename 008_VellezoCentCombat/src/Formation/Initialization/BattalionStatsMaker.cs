/*
 * Builds a battalion's stat set for a fresh battle by handing the unit and side to the factory,
 * with no saved starting values.
 */
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation;
using Vellezo.Cent.Combat.Formation.Battalions;

namespace Vellezo.Cent.Combat.Formation.Initialization
{
	public class BattalionStatsMaker : IBattalionStatsMaker
	{
		public BattalionStatSet MakeBattalionStatSet(MilitaryUnit unit, FormationSide side, BattalionFactory battalionFactory)
		{
			var stats = battalionFactory.MakeBattalionStats(unit, side);
			return stats;
		}
	}
}
