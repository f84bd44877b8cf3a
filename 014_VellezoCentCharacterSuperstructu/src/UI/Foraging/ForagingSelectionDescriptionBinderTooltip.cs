/*
 * Copies a Foraging selection element's name and descriptions into a modifiable tooltip strategy.
 */
using Vellezo.Cent.CharacterSuperstructure.Foraging;
using Vellezo.Cent.Common.UI.Tooltips;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.UI.Foraging
{
    /* Binds the description provided by a Foraging selection element to an associated tooltip. */
    public class ForagingSelectionDescriptionBinderTooltip : ForagingSelectionDescriptionBinder
    {

        [SerializeField]
        private TooltipStrategyModifiableList tooltipStrategy = null;


        public override void BindDescription(IForagingSelectionElem element)
        {
            tooltipStrategy.SetTitle(element.ElementName);

            // Clearing first means binding a second element replaces the earlier content instead
            // of appending to it. Descriptions are then added in the order the element enumerates
            // them.
            tooltipStrategy.ClearContentParts();

            foreach(var descr in element.Descriptions)
                 tooltipStrategy.AddContent(descr);
        }


        private void OnValidate()
        {
            this.AssertFieldNotNull(nameof(tooltipStrategy), tooltipStrategy);
        }
    }
}
