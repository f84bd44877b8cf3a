/*
 * One option within a Foraging selection group. Init labels it with the element name, stores the
 * element id, applies the element's default state, joins the given ToggleGroup and hands the
 * element to the description binder. Turning the toggle on raises Selected with that id; turning
 * it off raises nothing.
 */
using System;
using Vellezo.Cent.Common.UI;
using Vellezo.Cent.Common.UI.Tooltips;
using Vellezo.Cent.Localization;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace Vellezo.Cent.CharacterSuperstructure.UI.Foraging
{
    /* A toggle to be used for the different parameters available to the player when choosing some element of a Foraging mission, alongside other toggles. */
    public class ForagingSelectionToggle : MonoBehaviour, IOrderedToggle
    {
        [SerializeField]
        private Toggle tglForagingParameter = null;

        [SerializeField]
        private TMP_Text txtSelectionLabel = null;


        [Space]

        [SerializeField]
        [Tooltip("Binds the description for the Foraging Selection corresponding to this toggle to a component that will display it to the user")]
        private ForagingSelectionDescriptionBinder descriptionBinder = null;


        // ======
        private short id = 0;



        public event EventHandler<short> Selected;


        /// <summary>
        /// Orders toggles by the element id, widened from short to int.
        /// </summary>
        public int OrderNum => id;

        public Toggle Toggle => tglForagingParameter;

        
        public void Init(Cent.CharacterSuperstructure.Foraging.IForagingSelectionElem element, ToggleGroup toggleGroup)
        {
            // The group is assigned before isOn, so a default toggle is switched on under the
            // group's rule that only one member is on.
            tglForagingParameter.group = toggleGroup;
            txtSelectionLabel.SetText(element.ElementName.GetLocalizedText());

            id = element.Id;
            tglForagingParameter.isOn = element.IsDefault;
            
            // The listener is added after isOn is set, so applying the default does not raise
            // Selected.
            tglForagingParameter.onValueChanged.AddListener(
                (bool isOn) => OnSelect(isOn)
            );

            descriptionBinder.BindDescription(element);
        }


        private void OnSelect(bool isOn)
        {
            if(!isOn)
                return;
            
            Selected?.Invoke(this, id);
        }


        private void OnValidate()
        {
            this.AssertFieldNotNull(nameof(tglForagingParameter), tglForagingParameter);
            this.AssertFieldNotNull(nameof(txtSelectionLabel), txtSelectionLabel);

            this.AssertFieldNotNull(nameof(descriptionBinder), descriptionBinder);
        }
    }
}
