/*
 * Save variant of the slot picker, adding overwrite and new-save buttons. Each button opens a
 * save-name input popup as a child of this view. A new save asks for no extra confirmation and
 * reports the entered name through NewSaveRequested. An overwrite pre-fills the selected save's
 * name, asks for confirmation, and reports the selected serial with the new and old names. Only
 * the overwrite button follows the selection state.
 */
using System;
using Vellezo.Cent.Modal.UI.Confirms;
using Vellezo.Cent.Persistence;
using Vellezo.Cent.Persistence.Selection;
using UnityEngine;
using UnityEngine.UI;

namespace Vellezo.Cent.UI.Persistence.Selection
{
    public class PersistenceSelectionViewSave : PersistenceSelectionView, IPersistenceSelectionViewSave
    {
        [SerializeField]
        private Button btnOverwriteSave;
        [SerializeField]
        private Button btnNewSave;

        [Space]
        [SerializeField]
        private InputTextConfirm itcSaveNamePrefab;

        public event EventHandler<string> NewSaveRequested;
        public event EventHandler<(int Serial, string NewName, string OldName)> OverwriteRequested;

        protected override void Awake()
        {
            base.Awake();

            this.btnOverwriteSave.onClick.AddListener(OpenSaveOverwrite);
            this.btnNewSave.onClick.AddListener(OpenSaveNew);
        }

        protected override void SelectionButtonActivation(bool activate)
        {
            btnOverwriteSave.interactable = activate;
        }

        private void SaveNameConfirm_NewConfirmed(object sender, string name)
        {
            NewSaveRequested?.Invoke(this, name);
        }

        private void SaveNameConfirm_OverwriteConfirmed(object sender, string overwritingName)
        {
            // Reads currentlySelected when the popup confirms, not when it opened. For example,
            // selecting serial 3 named A and typing B yields (3, B, A).
            OverwriteRequested?.Invoke(this, (currentlySelected.Serial, overwritingName, currentlySelected.Name));
        }

        private void OpenSaveNew()
        {
            var popup = OpenSaveNameConfirm();
            popup.SetAskConfirm(false);

            // A fresh popup is created per click, so each handler is attached to its own popup
            // rather than piling up on one instance.
            popup.InputConfirmed += SaveNameConfirm_NewConfirmed;
        }

        private void OpenSaveOverwrite()
        {
            var popup = OpenSaveNameConfirm();
            // Dereferences the selection, so this relies on the overwrite button staying disabled
            // while nothing is selected.
            popup.SetText(currentlySelected.Name);
            popup.SetAskConfirm(true);

            popup.InputConfirmed += SaveNameConfirm_OverwriteConfirmed;
        }

        private InputTextConfirm OpenSaveNameConfirm()
        {
            return Instantiate(itcSaveNamePrefab, transform);
        }

        protected override void OnValidate()
        {
            base.OnValidate();
        }
    }
}
