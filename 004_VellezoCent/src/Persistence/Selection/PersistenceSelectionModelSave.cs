using System;
using System.Linq;
using Vellezo.Cent.CharacterSuperstructure.Entities.Persistence;

namespace Vellezo.Cent.Persistence.Selection
{
    /// <summary>
    /// Extends the logic behind the save/load panel to specifically cover the saving operation.<br/>
    /// Starts the saving operation of a new save via ensuring selection of a new save serial to identify it.<br/>
    /// Overwrites a save identified by an already existing serial.<br/>
    /// </summary>
    public class PersistenceSelectionModelSave : PersistenceSelectionModel
    {
        private NextSaveSerialGenerator nextSerialGenerator;
        private IRestrictedSaveSerialSet restrictedSerialSettings;
        /// <summary>
        /// Never null once constructed: it defaults to a no-op and the factory only replaces it
        /// with a non-null action.
        /// </summary>
        private Action onSaveCallback;

        /// <summary>
        /// Occurs when the model has completed the requested save operation.
        /// </summary>
        public event EventHandler SaveFinished;

        public PersistenceSelectionModelSave(GamePersistence gamePersistence, ISaveSerialConfiguration serialSettings) : base(gamePersistence)
        {
            restrictedSerialSettings = serialSettings.RestrictedSerials;
            nextSerialGenerator = new NextSaveSerialGenerator(serialSettings);

            onSaveCallback = () => { };

            // Must run after restrictedSerialSettings is assigned, since the override filters on
            // it.
            RefreshSaveInfo();
        }


        /// <summary>
        /// Sets a method to be called after the save is done.
        /// </summary>
        public void SetOnSaveCallback(Action callback)
        {
            onSaveCallback = callback;
        }

        /// <summary>
        /// Conducts the operation necessary to save the game to a new file.
        /// Creates a new save file.
        /// </summary>
        /// <param name="chosenName">The label for this save file, given by the player.</param>
        public void Save(string chosenName)
        {
            // Only the filtered list is considered, so restricted serials never count as the last
            // serial; with no saves it falls back to 0.
            int lastSerial = existingSaveInfos.Select(si => si.Serial).DefaultIfEmpty(0).Max();
            // Serials 3, 5 and 8 give a last serial of 8, which is passed to the generator.
            int nextSerial = nextSerialGenerator.GetNextSerial(lastSerial);

            // The save is written first, so the panel closes and the callback runs only after the
            // write call returns.
            gamePersistence.Save(nextSerial, chosenName);
            SaveFinished?.Invoke(this, null);
            onSaveCallback();
        }

        /// <summary>
        /// Conducts the operation necessary to overwrite an already created save.
        /// </summary>
        /// <param name="serial">The reference number for the save file.</param>
        public void OverwriteSave(int serial, string chosenName, string oldSaveName)
        {
            gamePersistence.Save(serial, chosenName);
            // Saves are keyed by serial and name together, so renaming writes a new file and then
            // erases the old one; the same name just overwrites.
            if (chosenName != oldSaveName)
            {
                // This erase comes after the new write, so a failed write leaves the old save in
                // place.
                gamePersistence.Erase(serial, oldSaveName);
            }
            SaveFinished?.Invoke(this, null);
            onSaveCallback();
        }

        public override void RefreshSaveInfo()
        {
            // Hides saves whose serials fall in the restricted range, so they can be neither
            // listed nor overwritten from this panel.
            existingSaveInfos = RetrieveAllSaveInfo()
                                .Where(si => si.Serial >= restrictedSerialSettings.LowestNonRestricted)
                                .ToList();
        }
    }
}
