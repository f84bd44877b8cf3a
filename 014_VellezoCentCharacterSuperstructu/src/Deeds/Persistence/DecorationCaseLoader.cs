using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Deeds.Persistence
{
    /// <summary>
    /// Populates a decoration case from the imported data
    /// Decorations have to exist in decoration database
    /// </summary>
    public class DecorationCaseLoader
    {
        private DecorationCase decorationCaseToPopulate;
        private DecorationDatabase decorationDB;

        public DecorationCaseLoader(DecorationCase decorationCaseToPopulate,
            DecorationDatabase decorationDB)
        {
            this.decorationCaseToPopulate = decorationCaseToPopulate;
            this.decorationDB = decorationDB;
        }

        /// <summary>
        /// Populates the decoration case, deletes all current content in the register
        /// </summary>
        public void LoadDecorations(DecorationCaseRecord dataToLoad)
        {
            // The case is cleared first, so loading replaces its contents and does not merge with
            // them. Each restored entry still raises DecorationWon.
            decorationCaseToPopulate.Clear();
            foreach (var drec in dataToLoad.DecorationQuantities)
            {
                try
                {
                    var decoration = decorationDB.GetDecoration(drec.DecorationId);
                    decorationCaseToPopulate.AddDecoration(decoration, drec.Quantity);
                }
                catch (System.Exception)
                {
                    Debug.LogWarning("Could not find Decoration with id " + drec.DecorationId + " when loading data");
                }
            }
        }
    }
}
