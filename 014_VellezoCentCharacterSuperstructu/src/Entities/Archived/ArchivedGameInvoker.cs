/*
 * A ScriptableObject relay for archive requests. OnSave raises SaveRequested carrying the record,
 * and OnLoadRequest raises LoadRequested with null event args. With no subscribers both calls do
 * nothing.
 */
using System;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Entities.Archived
{
    public class ArchivedGameInvoker : ScriptableObject
    {
        public event EventHandler<ArchivedPlayerRecord> SaveRequested;
        public event EventHandler LoadRequested;

        public void OnSave(ArchivedPlayerRecord archivedPlayerRecord)
        {
            this.SaveRequested?.Invoke(this, archivedPlayerRecord);
        }

        public void OnLoadRequest()
        {
            LoadRequested?.Invoke(this, null);
        }
    }
}
