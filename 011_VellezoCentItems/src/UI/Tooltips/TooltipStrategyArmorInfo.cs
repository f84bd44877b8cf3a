/*
 * Tooltip strategy that instantiates a text-list tooltip and fills it with a localized title and
 * three localized lines about armor. The last line is a parameterized text whose PAR1 and PAR2
 * placeholders receive the damage protection reduction and step increase from the armor protection
 * configuration, so the numbers shown follow that asset.
 */
using Vellezo.Cent.Common.Tooltips;
using Vellezo.Cent.Common.UI.Tooltips;
using Vellezo.Cent.Items.Armors.General;
using Vellezo.Cent.Localization;

using UnityEngine;

namespace Vellezo.Cent.Items.UI.Tooltips
{
    public class TooltipStrategyArmorInfo : MonoBehaviour, ITooltipStrategy
    {
        [SerializeField] private LocalizableText title;
        [SerializeField] private LocalizableText bypassDifficulty;
        [SerializeField] private LocalizableText damageProtection;
        [SerializeField] private LocalizableText antiArmorResistance;
        [SerializeField] private TextListTooltip tooltipPrefab;

        [Space]
        [SerializeField] private ArmorProtectionConfiguration armorProtectionSettings;

        public GameObject LaunchTooltip(Transform container)
        {
            // The tooltip is parented to the given container and returned as a GameObject, so the
            // caller holds it from then on.
            var tooltipObject = Instantiate(tooltipPrefab, container);

            TooltipComposition composition = new TooltipComposition(title.GetLocalizedText());
            composition.Add(new TooltipElement(bypassDifficulty.GetLocalizedText()));
            composition.Add(new TooltipElement(damageProtection.GetLocalizedText()));
            LocalizationParameterSetter setter = new LocalizationParameterSetter(antiArmorResistance.GetLocalizedText());
            setter.SetParam("PAR1", armorProtectionSettings.DamageProtectionReduction);
            setter.SetParam("PAR2", armorProtectionSettings.DamageProtectionStepIncrease);
            composition.Add(new TooltipElement(setter.Text));
            tooltipObject.DisplayTooltip(composition);
            return tooltipObject.gameObject;
        }

        private void OnValidate()
        {
        }
    }
}
