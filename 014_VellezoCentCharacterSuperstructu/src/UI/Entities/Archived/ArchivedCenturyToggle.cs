/*
 * Represents one selectable archived century. It shows legion and cohort labels composed by a
 * CenturyLabelPublisher, keeps the century id, and raises Selected with that id when its Toggle
 * turns on.
 */
using Vellezo.Cent.CharacterSuperstructure.Entities.Archived;
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation;
using Vellezo.Cent.Common.UI;
using System;
using TMPro;
using UnityEngine;
using UnityEngine.Assertions;
using UnityEngine.UI;

namespace Vellezo.Cent.CharacterSuperstructure.UI.Entities.Archived
{
    public class ArchivedCenturyToggle : MonoBehaviour
    {
        [SerializeField]
        [Tooltip("The Toggle used to select an Archived Century")]
        private Toggle tglCentury;
        [SerializeField]
        private TMP_Text txtLegion;
        [SerializeField]
        private TMP_Text txtCohort;
        [SerializeField]
        private CenturyLabelPublisher labelComposer;

        private int centuryId;

        public event EventHandler<int> Selected;

        public void SetCentury(ArchivedCenturySelectionData centuryData)
        {
            centuryId = centuryData.CenturyId;
            txtLegion.SetText(labelComposer.ComposeLabelLegion(centuryData.Legion));
            txtCohort.SetText(labelComposer.ComposeLabelCohort(centuryData.Cohort));
        }

        /// <summary>
        /// This method also attaches the value-change listener, so no Selected event can be raised
        /// before it is called. Turning on another toggle in the same group switches this one off.
        /// </summary>
        public void SetToggleGroup(ToggleGroup tgCenturies)
        {
            tglCentury.group = tgCenturies;
            tglCentury.onValueChanged.AddListener(isActive => OnSelection(isActive));
        }

        public void SetOn()
        {
            if (!tglCentury.isOn)
                tglCentury.isOn = true;
        }

        /// <summary>
        /// Only activation raises Selected. The off event from the toggle that the group switches
        /// off is ignored, so one switch gives one event.
        /// </summary>
        private void OnSelection(bool isActive)
        {
            if (isActive)
                Selected?.Invoke(this, centuryId);
        }

        void OnValidate()
        {
        }
    }
}
