/*
 * Wraps a flag control as the act-in-advance choice, where on means act in advance. The model's
 * state is pushed in through SetSelectorStatus. User changes come out as InitiativeTypeSelected,
 * carrying the flag's current value.
 */
using System;
using Vellezo.Cent.Common.UI;
using UnityEngine;

namespace Vellezo.Cent.Combat.Formation.Throws.UI {
    internal class InitiativeTypeSelector : MonoBehaviour {
        [SerializeField] private FlagControl selector;

        public event EventHandler<InitiativeSelectionEventArgs> InitiativeTypeSelected;

        public void SetSelectorStatus(bool isActInAdvance) {
            // A flag that already matches returns early, so neither SetOn nor SetOff is called for
            // an unchanged value.
            if (selector.IsOn == isActInAdvance)
                return;

            if (isActInAdvance) {
                selector.SetOn();
            } else {
                selector.SetOff();
            }
        }

        public void Close() {
            gameObject.SetActive(false);
        }

        private void Awake() {
            selector.Changed += Selector_Changed;
        }

        private void Selector_Changed(object sender, EventArgs e) {
            InitiativeTypeSelected?.Invoke(this, new InitiativeSelectionEventArgs(selector.IsOn));
        }

        private void OnValidate() {
            return;
        }
    }
}
