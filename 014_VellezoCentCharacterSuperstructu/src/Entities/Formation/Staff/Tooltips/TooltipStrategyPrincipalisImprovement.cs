using System;
using UnityEngine;
using Vellezo.Cent.Localization;
using Vellezo.Cent.Common.UI.Tooltips;

namespace Vellezo.Cent.CharacterSuperstructure.Entities.Formation.Staff.Tooltips
{
    public class TooltipStrategyPrincipalisImprovement : MonoBehaviour, ITooltipStrategy
    {
        [SerializeField]
        private LocalizableText descriptionTemplate;
        [SerializeField]
        private ImprovementProgressionConfiguration improvementProgressionSettings;
        [SerializeField]
        private DescriptiveTooltip tooltipPrefab;

        public GameObject LaunchTooltip(Transform container)
        {
            DescriptiveTooltip tooltip = Instantiate(tooltipPrefab, container);
            tooltip.SetTitle(String.Empty);
            LocalizationParameterSetter paramSetter = new LocalizationParameterSetter(descriptionTemplate.GetLocalizedText());
            paramSetter.SetParam("PAR1", improvementProgressionSettings.NurturingForFast);
            tooltip.SetText(paramSetter.Text);
            return tooltip.gameObject;
        }

#if UNITY_EDITOR
        private void OnValidate()
        {
            
        }
#endif
    }
}
