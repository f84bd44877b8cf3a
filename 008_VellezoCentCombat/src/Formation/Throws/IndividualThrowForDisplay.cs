/*
 * Carries a character's name and the valor change from one individual throw so the result can list
 * it for display.
 */
namespace Vellezo.Cent.Combat.Formation.Throws
{
    public class IndividualThrowForDisplay
    {
        private string characterName;
        private int valorChange;

        public IndividualThrowForDisplay(string characterName, int valorChange)
        {
            this.characterName = characterName;
            this.valorChange = valorChange;
        }

        public string CharacterName => characterName;

        public int ValorChange => valorChange;
    }
}
