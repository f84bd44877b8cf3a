using System;
using System.Collections.Generic;
using Vellezo.Cent.Characters;
using UnityEngine;
using UnityEngine.UI;

namespace Vellezo.Cent.CharacterSuperstructure.UI.Entities
{
    /* A tab for selection between entities, to be used in entity summary view (see EntitySummaryView) */
    public class EntitySelectionTab : MonoBehaviour
    {
        
        [SerializeField]
        private Toggle tglPlayer = null;

        [SerializeField]
        private Toggle tglCentury = null;

        [SerializeField]
        private LegionarySelectionTab legionarySelector = null;


        // ======

        public event EventHandler PlayerSelected;

        public event EventHandler CenturySelected;

        public event EventHandler<long> LegionarySelected
        {
            add => legionarySelector.LegionarySelected += value;

            remove => legionarySelector.LegionarySelected -= value;
        }


        public void InitLegionaries(IEnumerable<CharacterLabelData> legionaries)
        {
            legionarySelector.Populate(legionaries);
        }


        // For initial opening context -> the Player must be selected (should already be but wanted to be safe)
        public void OnInitialOpening()
        {
            if(tglPlayer.isOn)
                tglPlayer.SetIsOnWithoutNotify(false);

            tglPlayer.isOn = true;
        }


        // Force result of entities selection (repeat the result shown by the tab)
        public void ForceRepeat()
        {
            OnPlayerSelected(tglPlayer.isOn);
            OnCenturySelected(tglCentury.isOn);
            legionarySelector.ForceRepeat();
        }


        void Awake()
        {
            tglPlayer.onValueChanged.AddListener(
                (bool isActive) => OnPlayerSelected(isActive)
            );

            tglCentury.onValueChanged.AddListener(
                (bool isActive) => OnCenturySelected(isActive)
            );
        }


        /// <summary>
        /// Only the toggle being switched on raises an event. Switching the previous tab off is
        /// ignored.
        /// </summary>
        private void OnPlayerSelected(bool isActive)
        {
            if(isActive)
                PlayerSelected?.Invoke(this, null);
        }


        private void OnCenturySelected(bool isActive)
        {
            if(isActive)
                CenturySelected?.Invoke(this, null);
        }


        private void OnValidate()
        {
        }
    }
}
