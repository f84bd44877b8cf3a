/*
 * Pairs the player's and the enemy's EndOfTurnConsequence as given and exposes them read-only, so
 * a ClashResult can carry both sides' end-of-turn costs in one object.
 */
namespace Vellezo.Cent.Combat.Formation.Clash
{
	public class EndOfTurnConsequenceSet
	{
		private readonly EndOfTurnConsequence player;
		private readonly EndOfTurnConsequence enemy;

		public EndOfTurnConsequenceSet(
			EndOfTurnConsequence player,
			EndOfTurnConsequence enemy
		)
		{
			this.player = player;
			this.enemy = enemy;
		}

		public EndOfTurnConsequence Player { get => player; }

		public EndOfTurnConsequence Enemy { get => enemy; }
	}
}
