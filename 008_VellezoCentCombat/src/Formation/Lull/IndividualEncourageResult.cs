/*
 * Immutable record of one character's individual encouragement, keeping the name read when it was
 * made and the amount restored, for display.
 */
namespace Vellezo.Cent.Combat.Formation.Lull
{
	public class IndividualEncourageResult
	{
		private readonly string characterName;
		private readonly int amountRestored;


		public IndividualEncourageResult(string characterName, int amountRestored)
		{
			this.characterName = characterName;
			this.amountRestored = amountRestored;
		}

		public string CharacterName
		{
			get { return characterName;  }
		}
		public int AmountRestored
		{
			get { return amountRestored; }
		}
	}
}
