/*
 * Immutable pair of integer opinion values, caesar and troop.
 */
namespace Vellezo.Cent.Characters.Opinions
{
	public class PlainOpinionSet
	{
		public PlainOpinionSet(int caesar, int troop)
		{
			this.Caesar = caesar;
			this.Troop = troop;
		}

		public int Caesar { get; private set; }

		public int Troop { get; private set; }
	}
}
