namespace Vellezo.Cent.CharacterSuperstructure.Deeds
{
    /// <summary>
    /// Controls deed's view, parsing its related document via its model
    /// One instance of this should exist to parse all deeds views
    /// Using pattern: mVc controller
    /// </summary>
    public class DeedsController
    {
        private IDeedsView view;
        private DeedsRetriever model;

        /// <summary>
        /// Creates a controller
        /// </summary>
        public DeedsController(IDeedsView view, DeedsRetriever model)
        {
            this.view = view;
            this.model = model;
        }

        /// <summary>
        /// Opens the controlled view with deeds information on document present in its model
        /// </summary>
        public void OpenForCharacter(long characterId)
        {
            view.DisplayCharacterName(model.GetCharacterName(characterId));
            view.DisplayWoundedEnemies(model.GetWoundedEnemies(characterId));
            view.DisplayDecorations(model.GetDecorationCase(characterId));
        }
    }
}
