/*
 * Turns seven trade toggles into selection and confirmation events. Switching a toggle on raises
 * its Selected event. Switching one off raises NothingSelected only when every toggle is off.
 * OnConfirm raises the Confirmed event for the first toggle that is on, in the fixed order slave
 * buy, resell, free, luxury, art, fun self, fun troop, and then switches that toggle off, which
 * runs its change listener again. The SetAvailable methods disable a toggle and show its
 * validation marker in one step.
 */
using Vellezo.Cent.Common.UI;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

namespace Vellezo.Cent.Camp.Trading.Misc.UI
{
    public class TransactionSelector : MonoBehaviour, ITransactionSelector
    {
        public event EventHandler SlaveBuySelected;
        public event EventHandler SlaveBuyConfirmed;
        public event EventHandler SlaveResellSelected;
        public event EventHandler SlaveResellConfirmed;
        public event EventHandler SlaveFreeSelected;
        public event EventHandler SlaveFreeConfirmed;
        public event EventHandler LuxurySelected;
        public event EventHandler LuxuryConfirmed;
        public event EventHandler ArtSelected;
        public event EventHandler ArtConfirmed;
        public event EventHandler FunSelfSelected;
        public event EventHandler FunSelfConfirmed;
        public event EventHandler FunTroopSelected;
        public event EventHandler FunTroopConfirmed;
        public event EventHandler NothingSelected;

        /// <summary>
        /// Filled in Awake and used only by CheckEverythingUnselected to test whether all toggles
        /// are off.
        /// </summary>
        private List<Toggle> tradeSelectionToggles;

        [Header("Toggles")]
        [SerializeField]
        private Toggle tglSlaveBuy;
        [SerializeField]
        private Toggle tglSlaveResell;
        [SerializeField]
        private Toggle tglSlaveFree;
        [Space]
        [SerializeField]
        private Toggle tglLuxury;
        [Space]
        [SerializeField]
        private Toggle tglArt;
        [SerializeField]
        private Toggle tglFunSelf;
        [SerializeField]
        private Toggle tglFunTroop;

        [Header("Validation")]
        [SerializeField]
        private ValidationVisibility validationVisibilitySlavesBuy;
        [SerializeField]
        private ValidationVisibility validationVisibilitySlavesResell;
        [SerializeField]
        private ValidationVisibility validationVisibilitySlavesFree;
        [Space]
        [SerializeField]
        private ValidationVisibility validationVisibilityArt;
        [Space]
        [SerializeField]
        private ValidationVisibility validationVisibilityFunSelf;
        [SerializeField]
        private ValidationVisibility validationVisibilityFunTroop;

        public void OnConfirm()
        {
            // Only one branch runs, so if several toggles were on, the later ones stay on after
            // confirming.
            if (tglSlaveBuy.isOn)
            {
                // Confirmed is raised while the toggle is still on. The following isOn = false
                // fires onValueChanged, so CheckToggle sees false, and NothingSelected follows if
                // no other toggle is on.
                SlaveBuyConfirmed?.Invoke(this, null);
                tglSlaveBuy.isOn = false;
            }
            else if (tglSlaveResell.isOn)
            {
                SlaveResellConfirmed?.Invoke(this, null);
                tglSlaveResell.isOn = false;
            }
            else if (tglSlaveFree.isOn)
            {
                SlaveFreeConfirmed?.Invoke(this, null);
                tglSlaveFree.isOn = false;
            }
            else if (tglLuxury.isOn)
            {
                LuxuryConfirmed?.Invoke(this, null);
                tglLuxury.isOn = false;
            }
            else if (tglArt.isOn)
            {
                ArtConfirmed?.Invoke(this, null);
                tglArt.isOn = false;
            }
            else if (tglFunSelf.isOn)
            {
                FunSelfConfirmed?.Invoke(this, null);
                tglFunSelf.isOn = false;
            }
            else if (tglFunTroop.isOn)
            {
                FunTroopConfirmed?.Invoke(this, null);
                tglFunTroop.isOn = false;
            }
        }


        public void SetAvailableSlaveBuy(bool isAvailable)
        {
            // Availability and validation are inverse: an unavailable toggle cannot be clicked and
            // its validation marker is shown.
            tglSlaveBuy.interactable = isAvailable;
            validationVisibilitySlavesBuy.SetVisibility(!isAvailable);
        }

        public void SetAvailableSlaveResell(bool isAvailable)
        {
            tglSlaveResell.interactable = isAvailable;
            validationVisibilitySlavesResell.SetVisibility(!isAvailable);
        }

        public void SetAvailableSlaveFree(bool isAvailable)
        {
            tglSlaveFree.interactable = isAvailable;
            validationVisibilitySlavesFree.SetVisibility(!isAvailable);
        }

        public void SetAvailableArt(bool isAvailable)
        {
            tglArt.interactable = isAvailable;
            validationVisibilityArt.SetVisibility(!isAvailable);
        }

        public void SetAvailableFunSelf(bool isAvailable)
        {
            tglFunSelf.interactable = isAvailable;
            validationVisibilityFunSelf.SetVisibility(!isAvailable);
        }

        public void SetAvailableFunTroop(bool isAvailable)
        {
            tglFunTroop.interactable = isAvailable;
            validationVisibilityFunTroop.SetVisibility(!isAvailable);
        }

        private void Awake()
        {
            // The list is built before listeners are added, because CheckEverythingUnselected
            // needs it on the first change.
            tradeSelectionToggles = new List<Toggle>();
            tradeSelectionToggles.Add(tglSlaveBuy);
            tradeSelectionToggles.Add(tglSlaveResell);
            tradeSelectionToggles.Add(tglSlaveFree);
            tradeSelectionToggles.Add(tglLuxury);
            tradeSelectionToggles.Add(tglArt);
            tradeSelectionToggles.Add(tglFunSelf);
            tradeSelectionToggles.Add(tglFunTroop);

            // Each listener reads isOn at call time instead of the callback argument; both hold
            // the new value.
            tglSlaveBuy.onValueChanged.AddListener(delegate { OnSlaveBuy(tglSlaveBuy.isOn); });
            tglSlaveResell.onValueChanged.AddListener(delegate { OnSlaveResell(tglSlaveResell.isOn); });
            tglSlaveFree.onValueChanged.AddListener(delegate { OnSlaveFree(tglSlaveFree.isOn); });
            tglLuxury.onValueChanged.AddListener(delegate { OnLuxury(tglLuxury.isOn); });
            tglArt.onValueChanged.AddListener(delegate { OnArt(tglArt.isOn); });
            tglFunSelf.onValueChanged.AddListener(delegate { OnFunSelf(tglFunSelf.isOn); });
            tglFunTroop.onValueChanged.AddListener(delegate { OnFunTroop(tglFunTroop.isOn); });
        }

        private void OnSlaveBuy(bool isOn)
        {
            CheckToggle(isOn, SlaveBuySelected);
        }

        private void OnSlaveResell(bool isOn)
        {
            CheckToggle(isOn, SlaveResellSelected);
        }

        private void OnSlaveFree(bool isOn)
        {
            CheckToggle(isOn, SlaveFreeSelected);
        }

        private void OnLuxury(bool isOn)
        {
            CheckToggle(isOn, LuxurySelected);
        }

        private void OnArt(bool isOn)
        {
            CheckToggle(isOn, ArtSelected);
        }

        private void OnFunSelf(bool isOn)
        {
            CheckToggle(isOn, FunSelfSelected);
        }

        private void OnFunTroop(bool isOn)
        {
            CheckToggle(isOn, FunTroopSelected);
        }

        private void CheckToggle(bool isOn, EventHandler selectedEvent)
        {
            // Shared handler: switching on raises the toggle's own Selected event, and switching
            // off only checks whether everything is now off.
            if (isOn)
            {
                selectedEvent?.Invoke(this, null);
            }
            else
            {
                CheckEverythingUnselected();
            }
        }

        private void CheckEverythingUnselected()
        {
            // Moving from one toggle to another raises no NothingSelected while any toggle is
            // still on.
            if (tradeSelectionToggles.All(tgl => !tgl.isOn))
            {
                NothingSelected?.Invoke(this, null);
            }
        }

        private void OnValidate()
        {
        }
    }
}
