/*
 * Builds the Pivot tooltip from PivotTooltipText: a title, then limit and individual header lines.
 * Fatigue, front defense and bravery rows follow as sub-items at indent level 1, then a top-level
 * damage row, then the forbidden commitments. Unlike the other strategies, the setting values go
 * straight to SetParam with no NumberToString formatting.
 */
using Vellezo.Cent.Common.UI.Tooltips;
using UnityEngine;

namespace Vellezo.Cent.Combat.Formation.Engagement.Special.UI.Tooltips
{
    /// <summary> Tooltip Strategy for Pivot Order </summary>
    public class TooltipStrategyPivot : MonoBehaviour, ITooltipStrategy
    {
        #region SERIALIZED FIELDS

        [SerializeField]
        private PivotConfiguration orderSettings;

        [Space]
        [SerializeField]
        private TextListTooltip tooltipPrefab;

        [SerializeField]
        private Special.Tooltips.PivotTooltipText composer;

        [SerializeField]
        private Formation.UI.Commitments.Tooltips.ForbiddenCommitmentComposer forbiddenComposer;

        #endregion SERIALIZED FIELDS

        /// <summary> Displays the tooltip within a host container </summary>
        public GameObject LaunchTooltip(Transform container)
        {
            TextListTooltip newTooltip = Instantiate(tooltipPrefab, container);

            Common.Tooltips.TooltipComposition composite = new Common.Tooltips.TooltipComposition(composer.Title);
            
            //Header
            composite.Add(composer.Limit);
            // The individual line comes before the indented rows, which then read as its
            // sub-items.
            composite.Add(composer.Individual);

            //Fatigue
            Localization.LocalizationParameterSetter fatigueSetter = new Localization.LocalizationParameterSetter(composer.Fatigue);
            fatigueSetter.SetParam("PAR1", orderSettings.FatigueCost);
            // An indent level of 1 nests this row under the header lines. The front defense and
            // bravery rows that follow are nested the same way.
            composite.Add(fatigueSetter.Text, indentLevel: 1);

            //Front defense
            Localization.LocalizationParameterSetter defenseSetter = new Localization.LocalizationParameterSetter(composer.FrontDefense);
            defenseSetter.SetParam("PAR1", orderSettings.FrontDefenseDivisor);
            composite.Add(defenseSetter.Text, indentLevel: 1);

            //Bravery
            Localization.LocalizationParameterSetter braverySetter = new Localization.LocalizationParameterSetter(composer.Bravery);
            braverySetter.SetParam("PAR1", orderSettings.BraveryMinimum);
            composite.Add(braverySetter.Text, indentLevel: 1);

            //Damage
            Localization.LocalizationParameterSetter damageSetter = new Localization.LocalizationParameterSetter(composer.Damage);
            damageSetter.SetParam("PAR1", orderSettings.FormationDamage);
            // No indent level is given, so the damage row sits at top level, apart from the nested
            // rows.
            composite.Add(damageSetter.Text);

            //Commitments
            forbiddenComposer.PublishActive(orderSettings.BaseSettings.ForbiddenCommitments, composite);
            // Uses the lists that SpecialOrderControlPivot's base class checks to disable the
            // toggle.
            forbiddenComposer.PublishOpponent(orderSettings.BaseSettings.ForbiddenOpponentCommitments, composite);

            //Launch
            newTooltip.DisplayTooltip(composite);
            // Returns the displayed tooltip's GameObject, which lives under the container.
            return newTooltip.gameObject;
        }

        #region DEBUG

        private void OnValidate()
        {
        }

        #endregion DEBUG
    }
}
