using UnityEngine;
using Vellezo.Cent.Common.Tooltips;  //TooltipComposition, TooltipElement
using Vellezo.Cent.Localization;  //locatablestring

namespace Vellezo.Cent.Common.UI.Tooltips
{
    /// <summary>
    /// A tooltip strategy where the content of the tooltip can be modified at will at runtime
    /// </summary>
    public class TooltipStrategyModifiableList : MonoBehaviour, ITooltipStrategy
    {
        [SerializeField]
        private TextListTooltip tooltipPrefab;

        LocalizableText title;
        System.Collections.Generic.List<LocalizableText> contentParts = new System.Collections.Generic.List<LocalizableText>();

        public GameObject LaunchTooltip(Transform container)
        {
            TextListTooltip tooltipObject = Instantiate(tooltipPrefab, container);
            // title must have been set through SetTitle before launching.
            TooltipComposition composition = new TooltipComposition(title.GetLocalizedText());
            // Content is localized at launch, so changes made between launches show the next time.
            foreach (LocalizableText part in contentParts)
                composition.Add(new TooltipElement(part.GetLocalizedText()));

            tooltipObject.DisplayTooltip(composition);
            return tooltipObject.gameObject;
        }

        /// <summary>
        /// Sets the title of the tooltip
        /// </summary>
        /// <param name="title">Tooltip title</param>
        public void SetTitle(LocalizableText title)
        {
            this.title = title;
        }

        /// <summary>
        /// Adds the part to the tooltip content
        /// </summary>
        /// <param name="contentPart">The element of content to add</param>
        public void AddContent(LocalizableText contentPart)
        {
            contentParts.Add(contentPart);
        }

        /// <summary>
        /// Empties the content of the tooltip
        /// </summary>
        public void ClearContentParts()
        {
            contentParts.Clear();
        }

        #region Editor Functions

        private void OnValidate()
        {
            this.CheckNull(tooltipPrefab);
        }

        #endregion

    }
}
