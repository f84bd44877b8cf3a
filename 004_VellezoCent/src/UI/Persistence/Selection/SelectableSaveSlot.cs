/*
 * One save slot entry. Init stores its save info, joins the given ToggleGroup, and writes the name
 * and the date to its labels. Its toggle turning on raises Activating with that info; turning off
 * raises Dectivating with no data.
 */
using System;
using Vellezo.Cent.Persistence;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace Vellezo.Cent.UI.Persistence.Selection
{
    public class SelectableSaveSlot : MonoBehaviour
    {
        [SerializeField]
        private Toggle tglSlot;
        [SerializeField]
        private TMP_Text txtName;
        [SerializeField]
        private TMP_Text txtDate;

        private SaveInfo info;

        public event EventHandler<SaveInfo> Activating;
        public event EventHandler Dectivating;

        /// <summary>
        /// Must be called before the toggle changes; until then info is null and Activating would
        /// carry null.
        /// </summary>
        public void Init(SaveInfo info, ToggleGroup tgpSlots)
        {
            this.info = info;

            this.tglSlot.group = tgpSlots;

            SetLabels();
        }

        private void Awake()
        {
            this.tglSlot.onValueChanged.AddListener(isOn => ToggleChanged(isOn));
        }

        private void ToggleChanged(bool isOn)
        {
            if(isOn)
            {
                this.Activating?.Invoke(this, info);
            }
            else
            {
                this.Dectivating?.Invoke(this, null);
            }
        }

        private void SetLabels()
        {
            this.txtName.SetText(info.Name);
            // "F" is the full date/time pattern of the current culture, so the label text varies
            // by locale.
            this.txtDate.SetText(info.Date.ToString("F"));
        }

        private void OnValidate()
        {
        }
    }
}
