/*
 * Immutable pair of levelable opinions, caesar and troop.
 */
namespace Vellezo.Cent.Characters.Opinions
{
	public class OpinionSet
	{
		public OpinionSet(ILevelableOpinion caesar, ILevelableOpinion troop)
		{
			this.Caesar = caesar;
			this.Troop = troop;
		}

		public ILevelableOpinion Caesar { get; private set; }

		public ILevelableOpinion Troop { get; private set; }
	}
}
