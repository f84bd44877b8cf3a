/*
 * Binds one Unity Toggle to one AltarDeity. Awake shows the deity's name and turns each change of
 * the toggle into DeitySelected when switched on or DeityUnselected when switched off, both
 * carrying the deity's Id.
 */
using System;
using Vellezo.Cent.CharacterSuperstructure.Sacrifice;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace Vellezo.Cent.CharacterSuperstructure.UI.Sacrifices
{
    /// <summary>
    ///     Represents an altar deity option.
    /// </summary>
    public class DeitySelectionToggle : MonoBehaviour
    {
        [SerializeField]
        private Toggle tglSelect;
        [SerializeField]
        private TMP_Text txtDeityName;
        [SerializeField]
        private AltarDeity deity;

        public event EventHandler<string> DeitySelected;
        public event EventHandler<string> DeityUnselected;

        private void Awake()
        {
            this.txtDeityName.SetText(deity.DeityName);
            // Only changes of the toggle's value reach the handler, so the state the toggle starts
            // with raises no event.
            this.tglSelect.onValueChanged.AddListener((isOn) => OnToggleSelection(isOn));
        }

        private void OnToggleSelection(bool isOn)
        {
            if (isOn)
            {
                DeitySelected?.Invoke(this, deity.Id);
            }
            else
            {
                DeityUnselected?.Invoke(this, deity.Id);
            }
        }

        private void OnValidate()
        {

        }
    }
}
