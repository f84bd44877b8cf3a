/*
 * Load variant of the slot picker. It adds a load button that is interactable only while a slot is
 * selected and raises LoadRequested with that slot's save info.
 */
using System;
using Vellezo.Cent.Persistence;
using Vellezo.Cent.Persistence.Selection;
using UnityEngine;
using UnityEngine.UI;

namespace Vellezo.Cent.UI.Persistence.Selection
{
    public class PersistenceSelectionViewLoad : PersistenceSelectionView, IPersistenceSelectionViewLoad
    {
        [SerializeField]
        private Button btnLoad;

        public event EventHandler<SaveInfo> LoadRequested;

        protected override void Awake()
        {
            // Base Awake runs first, so the shared wiring and the initial button states are in
            // place before the load listener is added.
            base.Awake();

            btnLoad.onClick.AddListener(OnLoad);
        }

        protected override void SelectionButtonActivation(bool activate)
        {
            btnLoad.interactable = activate;
        }

        private void OnLoad()
        {
            // Ignores a click that arrives with nothing selected; the view does not close itself
            // after a request.
            if (currentlySelected == null) return;

            LoadRequested?.Invoke(this, currentlySelected);
        }

        protected override void OnValidate()
        {
            base.OnValidate();
        }
    }
}
