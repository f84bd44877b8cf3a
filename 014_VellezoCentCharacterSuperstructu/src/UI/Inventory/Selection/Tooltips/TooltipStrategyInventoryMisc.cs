/*
 * Builds the miscellaneous inventory tooltip. It instantiates a text-list tooltip under the given
 * container and fills it with a title and four localized lines. It returns the new GameObject for
 * the caller to manage. Two lines take parameters: one gets a fixed number, the other two formulas
 * from the throw defense composer.
 */
using Vellezo.Cent.Characters.Skills.Tooltips;
using Vellezo.Cent.Common.Tooltips;
using Vellezo.Cent.Common.UI.Tooltips;
using Vellezo.Cent.Localization;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.UI.Inventory.Selection.Tooltips
{
    public class TooltipStrategyInventoryMisc : MonoBehaviour, ITooltipStrategy
    {
        [SerializeField] private LocalizableText title;
        [SerializeField] private LocalizableText meleeBaseDamage;
        [SerializeField] private LocalizableText strengthDamage;
        [SerializeField] private LocalizableText splendor;
        [SerializeField] private LocalizableText throwDefense;
        [Space]
        [SerializeField] private ThrowDefenseFormulaComposer throwDefFormulaComposer;

        [Space] 
        [SerializeField] private TextListTooltip tooltipPrefab;
        
        
        public GameObject LaunchTooltip(Transform container)
        {
            TextListTooltip tooltip = Instantiate(tooltipPrefab, container);

            // Lines are added in display order: melee base damage, strength damage, splendor, then
            // throw defense.
            TooltipComposition composition = new TooltipComposition(title.GetLocalizedText());
            
            composition.Add(meleeBaseDamage.GetLocalizedText());
            
            LocalizationParameterSetter strengthDamageText = new LocalizationParameterSetter(strengthDamage);
            strengthDamageText.SetParam("PAR1", 50);
            composition.Add(strengthDamageText.Text);
            
            composition.Add(splendor.GetLocalizedText());
            
            LocalizationParameterSetter throwDefenseText = new LocalizationParameterSetter(throwDefense);
            // PAR1 gets the result of GetFormula and PAR2 the result of GetFormulaShieldless; the
            // localized text decides where each appears.
            throwDefenseText.SetParam("PAR1", throwDefFormulaComposer.GetFormula());
            throwDefenseText.SetParam("PAR2", throwDefFormulaComposer.GetFormulaShieldless());
            composition.Add(throwDefenseText.Text);
            
            tooltip.DisplayTooltip(composition);

            // The GameObject, not the component, is returned, as the ITooltipStrategy signature
            // requires.
            return tooltip.gameObject;
        }


        #region Editor Only

        private void OnValidate()
        {
        }

        #endregion
    }
}
