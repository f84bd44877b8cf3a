/*
 * Passes a close request straight to the archived game view it was built with.
 */
using Vellezo.Cent.CharacterSuperstructure.Entities.Archived;
using Vellezo.Cent.Common.General;
using Vellezo.Cent.Common.Management;

namespace Vellezo.Cent.CharacterSuperstructure.UI.Entities.Archived
{
    /// <summary>
    /// Closes the Archived Game View normally
    /// </summary>
    public class ArchivedGameCloser : IArchivedGameCloser
    {
        /// <summary>
        /// Set once in the constructor; Close needs it to be non-null.
        /// </summary>
        IArchivedGameView view;

        public ArchivedGameCloser(IArchivedGameView view)
        {
            this.view = view;
        }

        public void Close() => view.Close();
    }
}
