/*
 * Dialog for choosing deities for an altar sacrifice. It re-raises each DeitySelectionToggle's
 * select and unselect events under its own events. It exposes setters a controller uses to cap how
 * many deities can be chosen, list past altars, and show the price, the morale bonus and whether
 * Accept is enabled. Accept and Close each raise their own event and then DestroyRequested, so
 * removal is left to the handler of that request, which can call Destroy.
 */
using System;
using System.Collections.Generic;
using Vellezo.Cent.Common.UI;
using Vellezo.Cent.Common.UI.Fading;
using Vellezo.Cent.Common.Utils;
using Vellezo.Cent.CharacterSuperstructure.Sacrifice;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace Vellezo.Cent.CharacterSuperstructure.UI.Sacrifices
{
    /// <summary>
    ///     View which shows a dialog to perform an altar sacrifice.
    /// </summary>
    public class AltarSelectionView : MonoBehaviour, IFadeoutDestroyable, IAltarSelectionView
    {
        [SerializeField]
        private TMP_Text txtPrice;
        [SerializeField]
        private TMP_Text txtMoraleBonus;
        [Space]
        [SerializeField]
        private DeitySelectionToggle[] deityToggles;
        [SerializeField]
        private MultiToggleGroup mtgDeities;
        [Space]
        [SerializeField]
        private ErectedAltarsContainer previousAltarsDisplay;
        [Space]
        [SerializeField]
        private Button btnAccept;
        [SerializeField]
        private Button btnClose;

        /// <summary>
        /// Raised after SelectionAccepted or SelectionCancelled; neither button removes the view by
        /// itself.
        /// </summary>
        public event EventHandler DestroyRequested;
        public event EventHandler<string> DeitySelected;
        public event EventHandler<string> DeityUnselected;
        public event EventHandler SelectionCancelled;
        public event EventHandler SelectionAccepted;

        public void SetSelectionLimit(int maxDeities)
        {
            this.mtgDeities.SetLimit(maxDeities);
        }

        public void DisplayPreviouslyBuiltAltars(IReadOnlyCollection<ErectedAltar> altars)
        {
            this.previousAltarsDisplay.DisplayAltars(altars);
        }

        public void PublishPrice(int price)
        {
            this.txtPrice.SetText(ReadableValue.NumberToString(price));
        }

        public void PublishMoraleBonus(int moraleBonus)
        {
            this.txtMoraleBonus.SetText(ReadableValue.NumberToString(moraleBonus, true));
        }

        public void AllowAccept(bool isAllowed)
        {
            this.btnAccept.interactable = isAllowed;
        }

        public void Destroy()
        {
            Destroy(gameObject);
        }

        private void Awake()
        {
            this.btnClose.onClick.AddListener(Close);
            this.btnAccept.onClick.AddListener(Accept);
            // Toggles are wired once in Awake, and their events are re-raised with the toggle
            // itself as sender and the deity id as payload, so listeners can tell which toggle
            // changed.
            foreach (DeitySelectionToggle toggle in deityToggles)
            {
                toggle.DeitySelected += DeityToggle_DeitySelected;
                toggle.DeityUnselected += DeityToggle_DeityUnselected;
            }
        }

        private void DeityToggle_DeitySelected(object sender, string deityId)
        {
            DeitySelected?.Invoke(sender, deityId);
        }

        private void DeityToggle_DeityUnselected(object sender, string deityId)
        {
            DeityUnselected?.Invoke(sender, deityId);
        }

        /// <summary>
        /// SelectionAccepted fires before DestroyRequested, so its listeners run while the view and
        /// its current selection still exist.
        /// </summary>
        private void Accept()
        {
            SelectionAccepted?.Invoke(this, null);
            DestroyRequested?.Invoke(this, null);
        }

        private void Close()
        {
            SelectionCancelled?.Invoke(this, null);
            DestroyRequested?.Invoke(this, null);
        }

        private void OnValidate()
        {

        }
    }
}
