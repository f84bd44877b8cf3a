/*
 * Holds the two flags that decide whether saving is offered and whether closing asks for
 * confirmation; both start false. Close is forwarded to the closer given at construction.
 * ArchivedGameModel reads these flags and clears both after a save.
 */
using Vellezo.Cent.Common.Management;
using Vellezo.Cent.CharacterSuperstructure.UI.Entities.Archived;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Entities.Archived
{
    public class ArchivedGameHelper
    {
        private IArchivedGameCloser closer;

        public ArchivedGameHelper(IArchivedGameCloser closer)
        {
            this.closer = closer;
            this.RequireCloseConfirm = false;
            this.CanSave = false;
        }

        public bool RequireCloseConfirm { get; set; }
        public bool CanSave { get; set; }

        public void Close()
        {
            this.closer.Close();
        }
    }
}
