/*
 * A century person slot bound to one principalis rank chosen in the inspector. An empty slot shows
 * a "none" label and, when changes are allowed, an appoint button that raises AppointRequested
 * with that rank. A filled slot loads the principalis's legionary. SetAppointBlock controls
 * whether the button is usable, independently of whether it is visible.
 */
using Vellezo.Cent.Common.UI;
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation.Staff;
using System;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace Vellezo.Cent.CharacterSuperstructure.UI.Entities.Summaries
{
    public class PrincipalisSlot : CenturyPersonSlot
    {
        [SerializeField] private TMP_Text txtNone;
        [SerializeField] private Button btnAppoint;
        [SerializeField] private ValidationVisibility appointValidationVisibility;

        [Space]
        [SerializeField, Tooltip("The principalis rank this slot is dedicated to")]
        private PrincipalisRank correspondingRank;

        public event EventHandler<IPrincipalisRank> AppointRequested;

        public void LoadPrincipalis(Principalis principalis)
        {
            if (principalis != null)
            {
                SetSlotStatus(false);
                LoadLegionary(principalis.Legionary);
            }
            else
            {
                SetSlotStatus(true);
            }
        }

        /// <summary>
        /// Blocking shows the validation marker and makes the button non-interactable; it does not
        /// hide the button, which is left to SetSlotStatus.
        /// </summary>
        public void SetAppointBlock(bool isBlock)
        {
            appointValidationVisibility.SetVisibility(isBlock);
            btnAppoint.interactable = !isBlock;
        }

        protected override void Awake()
        {
            base.Awake();
            btnAppoint.onClick.AddListener(OnAppointRequested);
        }

        protected override void SetSlotStatus(bool isEmpty)
        {
            base.SetSlotStatus(isEmpty);
            
            txtNone.gameObject.SetActive(isEmpty);
            // The button appears only for an empty slot, and only when the base class allows
            // changes.
            btnAppoint.gameObject.SetActive(isEmpty && !isChangeDisallowed);
        }

        private void OnAppointRequested()
        {
            // Sends the inspector-assigned rank, so the listener knows which post to fill without
            // inspecting the slot.
            AppointRequested?.Invoke(this, correspondingRank);
        }

        protected override void OnValidate()
        {
            base.OnValidate();
        }
    }
}
