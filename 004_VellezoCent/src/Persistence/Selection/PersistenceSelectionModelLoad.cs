using System;

namespace Vellezo.Cent.Persistence.Selection
{
    /// <summary>
    /// Extends the logic behind the save/load panel to specifically cover the loading operation.<br/>
    /// Starts the loading operation of the selected save file.
    /// </summary>
    public class PersistenceSelectionModelLoad : PersistenceSelectionModel
    {
        /// <summary>
        /// Triggered when the player is about to return to the game.
        /// </summary>
        public event EventHandler LoadLaunched;

        /// <summary>
        /// Loads the save list immediately, because the base controller populates the view from it
        /// during construction.
        /// </summary>
        public PersistenceSelectionModelLoad(GamePersistence gamePersistence) : base(gamePersistence)
        {
            RefreshSaveInfo();
        }


        /// <summary>
        /// Triggers the loading of the game with the specified serial.
        /// </summary>
        /// <param name="saveToLoad">The chosen save file.</param>
        public void Load(SaveInfo saveToLoad)
        {
            gamePersistence.Load(saveToLoad.Serial, saveToLoad.Name);
            // Raised right after the load call returns; the controller closes the panel in
            // response.
            LoadLaunched?.Invoke(this, null);
        }
    }
}
