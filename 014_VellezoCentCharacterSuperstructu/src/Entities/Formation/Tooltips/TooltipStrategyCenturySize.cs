/*
 * Builds the century size tooltip. It instantiates the prefab under the given container and
 * composes a title, an intro line, any middle lines from MiddleElements, and a game-over line with
 * PAR1 replaced by the collapse threshold. It returns the new tooltip's GameObject.
 */
using Vellezo.Cent.Common.Tooltips;
using Vellezo.Cent.Common.UI.Tooltips;
using Vellezo.Cent.Localization;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Entities.Formation.Tooltips
{
    public class TooltipStrategyCenturySize : MonoBehaviour, ITooltipStrategy
    {
        [SerializeField] private LocalizableText title;
        [SerializeField] private TextListTooltip tooltipPrefab;
        [SerializeField] private LocalizableText messageIntro;
        [SerializeField] private LocalizableText messageGameOver;
        
        [Space]
        [SerializeField] private CenturySizeCollapsingConfiguration collapseSettings; 
        
        public GameObject LaunchTooltip(Transform container)
        {
            var newTooltip = Instantiate(tooltipPrefab, container);

            var tooltipContents = new TooltipComposition(title.GetLocalizedText());
            tooltipContents.Add(new TooltipElement(messageIntro.GetLocalizedText()));
            
            // Subclasses add their lines here, so these always appear between the intro line and
            // the game-over line.
            MiddleElements(tooltipContents);

            var setter = new LocalizationParameterSetter(messageGameOver.GetLocalizedText());
            setter.SetParam("PAR1",  collapseSettings.CollapseThreshold);
            tooltipContents.Add(new TooltipElement(setter.Text));
            
            // The contents are handed over only after every element has been added.
            newTooltip.DisplayTooltip(tooltipContents);

            return newTooltip.gameObject;
        }

        /// <summary>
        /// Hook for subclasses to add lines to the composition; the base version adds nothing.
        /// </summary>
        protected virtual void MiddleElements(TooltipComposition composition)
        {
            //Does nothing by default
        }

        private void OnValidate()
        {
            this.ValidateRequiredReferenceField(tooltipPrefab);
        }
    }
}
