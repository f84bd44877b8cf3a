/*
 * Builds one toggle per archived century under a container, joins the toggles in a toggle group
 * and selects the first one. Each toggle's selection is re-raised as CenturySelected.
 */
using Vellezo.Cent.CharacterSuperstructure.Entities.Archived;
using Vellezo.Cent.Common.UnityExtentions;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace Vellezo.Cent.CharacterSuperstructure.UI.Entities.Archived
{
    public class ArchivedCenturySelector : MonoBehaviour
    {
        [SerializeField]
        private ToggleGroup tgCenturies;
        [SerializeField]
        private ContainerTransform container;
        [SerializeField]
        private ArchivedCenturyToggle tglCenturyPrefab;

        public event EventHandler<int> CenturySelected;

        public void PopulateSelector(IReadOnlyCollection<ArchivedCenturySelectionData> centuries)
        {
            // The order of steps matters. The handler and the century id are set before SetOn, and
            // SetToggleGroup attaches the toggle's change listener, so turning the first toggle on
            // raises CenturySelected for it right away. An empty collection creates no toggles and
            // raises nothing.
            var isNextCenturySelected = true;
            foreach (var century in centuries)
            {
                var tglCentury = Instantiate(tglCenturyPrefab, container.Transform);
                tglCentury.Selected += TglCentury_Selected;
                tglCentury.SetCentury(century);
                tglCentury.SetToggleGroup(tgCenturies);
                if (isNextCenturySelected)
                {
                    isNextCenturySelected = false;
                    tglCentury.SetOn();
                }
            }
        }

        void TglCentury_Selected(object sender, int centuryId)
            => CenturySelected?.Invoke(sender, centuryId);

        void OnValidate()
        {
        }
    }
}
