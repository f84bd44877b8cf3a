/*
 * Builds the shield push tooltip when it is requested. LaunchTooltip creates a TextListTooltip
 * prefab under the given container. It then fills a TooltipComposition with the title, the three
 * descriptions, the damage row with DamageBonus as PAR1, the exemption row and the fatigue row
 * with AdditionalFatigue. ForbiddenCommitmentComposer then adds the commitments forbidden to the
 * active side and to the opponent, taken from the order's BaseSettings. The filled composition is
 * displayed and the new GameObject is returned to the caller.
 */
using Vellezo.Cent.Combat.Formation.Engagement.Special.Tooltips;
using Vellezo.Cent.Combat.Formation.UI.Commitments.Tooltips;
using Vellezo.Cent.Common.Tooltips;
using Vellezo.Cent.Common.UI.Tooltips;
using Vellezo.Cent.Common.Utils;
using Vellezo.Cent.Localization;
using UnityEngine;

namespace Vellezo.Cent.Combat.Formation.Engagement.Special.UI.Tooltips {
    public class TooltipStrategyShieldPush : MonoBehaviour, ITooltipStrategy {
        [SerializeField] private ShieldPushTooltipText composer;
        [SerializeField] private ForbiddenCommitmentComposer forbiddenComposer;
        [SerializeField] private ShieldPushConfiguration orderSettings;
        [Space(10)]
        [SerializeField] private TextListTooltip tooltipPrefab;

        
        public GameObject LaunchTooltip(Transform container) {
            TextListTooltip listTooltip = Instantiate(tooltipPrefab, container);

            TooltipComposition composition = new TooltipComposition(composer.Title);
            
            composition.Add(composer.DescriptionStrCon);
            composition.Add(composer.DescriptionDepth);
            composition.Add(composer.DescriptionNoIndividual);
            
            // The damage and fatigue rows are templates, so each one gets its own setter with PAR1
            // filled by ReadableValue.NumberToString.
            LocalizationParameterSetter damageSetter = new LocalizationParameterSetter(composer.RowDamage);
            damageSetter.SetParam("PAR1", ReadableValue.NumberToString(orderSettings.DamageBonus, true));
            composition.Add(damageSetter.Text);
            // The exemption row is added right after the filled damage row, and it is the only row
            // passed the extra argument 1.
            composition.Add(composer.RowDamageExemption, 1);
            
            LocalizationParameterSetter fatigueSetter = new LocalizationParameterSetter(composer.RowFatigue);
            fatigueSetter.SetParam("PAR1", ReadableValue.NumberToString(orderSettings.AdditionalFatigue, true));
            composition.Add(fatigueSetter.Text);
            
            // Both forbidden lists are added after all the rows, and DisplayTooltip runs only once
            // the composition is complete.
            forbiddenComposer.PublishActive(orderSettings.BaseSettings.ForbiddenCommitments, composition);
            forbiddenComposer.PublishOpponent(orderSettings.BaseSettings.ForbiddenOpponentCommitments, composition);

            listTooltip.DisplayTooltip(composition);

            return listTooltip.gameObject;
        }

        private void OnValidate() {
        }
    }
}
