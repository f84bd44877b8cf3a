/*
 * Tallies momentum per side, both starting at zero. PlayerMomentumSuperiority returns player minus
 * enemy; for example, 5 and 3 give 2, and the result is negative when the enemy leads.
 */
namespace Vellezo.Cent.Combat.Formation.Clash
{
	public class MomentumCounter
	{
		private int player;
		private int enemy;

		public MomentumCounter()
		{
			player = 0;
			enemy = 0;
		}

		public int Player { get => player; set => player = value; }
		public int Enemy { get => enemy; set => enemy = value; }

		public int PlayerMomentumSuperiority()
		{
			return this.player - this.enemy;
		}
	}
}
