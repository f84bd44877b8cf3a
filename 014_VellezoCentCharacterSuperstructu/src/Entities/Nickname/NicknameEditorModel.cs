
namespace Vellezo.Cent.CharacterSuperstructure.Entities.Nickname
{
    /// <summary>
    /// A model object for nickname editing (retrieving and assigning nicknames)
    /// </summary>
    public class NicknameEditorModel
    {
        /// <summary>
        /// Edits go straight to this legionary's name object; there is no separate draft to commit
        /// or cancel.
        /// </summary>
        private Legionary legionary;

        /// <summary>
        /// A constructor for creating new Model object
        /// </summary>
        /// <param name="legionary">The Legionary whose nickname is to be edited</param>
        public NicknameEditorModel(Legionary legionary)
        {
            this.legionary = legionary;
        }

        /// <summary>
        /// Retrieves the CharacterName of the current Legionary
        /// </summary>
        /// <returns>The base name of the Legionary</returns>
        public string GetCurrentCharacterName()
        {
            return legionary.LegionaryName.GetCharacterName();
        }

        /// <summary>
        /// Retrieves the Nickname of the current Legionary
        /// </summary>
        /// <returns>The Nickname of the Legionary, null if none</returns>
        public string GetCurrentNickname()
        {
            return legionary.LegionaryName.Nickname;
        }

        /// <summary>
        /// Sets the Nickname of the current Legionary
        /// </summary>
        /// <param name="nickname">The new Nickname of the Legionary</param>
        public void AssignNickname(string nickname)
        {
            // The value is stored as given, with no trimming or empty check here.
            legionary.LegionaryName.Nickname = nickname;
        }

    }
}
