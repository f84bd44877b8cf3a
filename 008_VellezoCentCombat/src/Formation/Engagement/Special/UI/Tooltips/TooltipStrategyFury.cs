/*
 * Builds the Fury tooltip with the same ExtraEffortTooltipText layout as Extra Momentum: title,
 * description, then rolls, penalty and fatigue rows, followed by forbidden commitments. The rolls
 * row uses the clash's advantage repetitions rather than momentum repetitions. The penalty values
 * are shown as configured, with no sum. The tooltip is instantiated under the given container, and
 * its GameObject is returned once displayed.
 */
using Vellezo.Cent.Common.UI.Tooltips;
using UnityEngine;

namespace Vellezo.Cent.Combat.Formation.Engagement.Special.UI.Tooltips
{
    /// <summary> Tooltip Strategy for Fury Order </summary>
    public class TooltipStrategyFury : MonoBehaviour, ITooltipStrategy
    {
        #region SERIALIZED FIELDS

        [SerializeField]
        private FuryConfiguration orderSettings;

        [SerializeField]
        private Formation.Clash.ClashConfiguration clashSettings;

        [Space]
        [SerializeField]
        private TextListTooltip tooltipPrefab;

        [SerializeField]
        private Special.Tooltips.ExtraEffortTooltipText composer;

        [SerializeField]
        private Formation.UI.Commitments.Tooltips.ForbiddenCommitmentComposer forbiddenComposer;

        #endregion SERIALIZED FIELDS

        /// <summary> Displays the tooltip within a host container </summary>
        public GameObject LaunchTooltip(Transform container)
        {
            TextListTooltip newTooltip = Instantiate(tooltipPrefab, container);

            Common.Tooltips.TooltipComposition composite = new Common.Tooltips.TooltipComposition(composer.Title);

            //Header
            composite.Add(composer.DescriptionLimit);

            //Roll
            Localization.LocalizationParameterSetter rowRollSetter = new Localization.LocalizationParameterSetter(composer.RowRolls);
            // Shows the repetition count with Fury against the base count. For example,
            // AdvantageRepetitions 1 shows 2 against 1.
            rowRollSetter.SetParam("PAR1", Common.Utils.ReadableValue.NumberToString(clashSettings.AdvantageRepetitions + 1));
            rowRollSetter.SetParam("PAR2", Common.Utils.ReadableValue.NumberToString(clashSettings.AdvantageRepetitions));
            composite.Add(rowRollSetter.Text);

            //Penalty
            Localization.LocalizationParameterSetter rowPenaltySetter = new Localization.LocalizationParameterSetter(composer.RowPenalties);
            // PAR1 is the front defense divisor factor and PAR2 the discipline divisor increment,
            // both straight from the Fury settings.
            rowPenaltySetter.SetParam("PAR1", Common.Utils.ReadableValue.NumberToString(orderSettings.FrontDefenseDivisorFactor));
            rowPenaltySetter.SetParam("PAR2", Common.Utils.ReadableValue.NumberToString(orderSettings.DisciplineDivisorIncrement));
            composite.Add(rowPenaltySetter.Text);

            //Fatigue
            Localization.LocalizationParameterSetter rowFatigue = new Localization.LocalizationParameterSetter(composer.RowFatigue);
            // PAR1 is the extra fatigue for the formation and PAR2 the extra for its front line.
            rowFatigue.SetParam("PAR1", Common.Utils.ReadableValue.NumberToString(orderSettings.AdditionalFatigueFormation));
            rowFatigue.SetParam("PAR2", Common.Utils.ReadableValue.NumberToString(orderSettings.AdditionalFatigueFrontLine));
            composite.Add(rowFatigue.Text);

            //Commitments
            forbiddenComposer.PublishActive(orderSettings.BaseSettings.ForbiddenCommitments, composite);
            // Takes the same forbidden lists that disable the Fury toggle, so the tooltip lists
            // when the order cannot be used.
            forbiddenComposer.PublishOpponent(orderSettings.BaseSettings.ForbiddenOpponentCommitments, composite);

            //Display
            newTooltip.DisplayTooltip(composite);
            // The caller receives the instance's GameObject to keep or remove.
            return newTooltip.gameObject;
        }

        #region DEBUG

        /// <summary>
        /// Left empty, as are the other DEBUG hooks.
        /// </summary>
        private void OnValidate()
        {
        }

        #endregion DEBUG
    }
}
