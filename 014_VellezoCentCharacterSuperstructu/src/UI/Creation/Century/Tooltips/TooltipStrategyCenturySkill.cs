/*
 * Tooltip strategy: it instantiates a DescriptiveTooltip under the given container, sets its text
 * from the assigned TextMemo and returns the new object to the caller.
 */
using UnityEngine;

using Vellezo.Cent.Common.UnityExtentions;
using Vellezo.Cent.Common.UI;
using Vellezo.Cent.Common.UI.Tooltips;

namespace Vellezo.Cent.CharacterSuperstructure.UI.Creation.Century.Tooltips
{
    public class TooltipStrategyCenturySkill : MonoBehaviour, ITooltipStrategy
    {
        [SerializeField]
        private TextMemo memoInitialLevelDescrition;
        [SerializeField]
        private DescriptiveTooltip tooltipPrefab;

        public GameObject LaunchTooltip(Transform container)
        {
            DescriptiveTooltip newTooltip = Instantiate(tooltipPrefab, container);
            newTooltip.SetTitle(string.Empty);
            // The memo is read at launch time, so the tooltip shows the description set most
            // recently.
            newTooltip.SetText(memoInitialLevelDescrition.Text);

            return newTooltip.gameObject;
        }

        private void OnValidate()
        {

        }

        
    }
}
