/*
 * Builds the Extra Momentum tooltip by instantiating a list tooltip under the given container and
 * filling a composition in a fixed order. The order is title, description, then rolls, penalty and
 * fatigue rows. Each row's PAR1 and PAR2 placeholders are filled from clash and order settings
 * through NumberToString. Forbidden commitment lines come last, and the built tooltip's GameObject
 * is returned to the caller.
 */
using Vellezo.Cent.Common.UI.Tooltips;
using UnityEngine;

namespace Vellezo.Cent.Combat.Formation.Engagement.Special.UI.Tooltips
{
    /// <summary> Tooltip Strategy for Extra Momentum Order </summary>
    public class TooltipStrategyExtraMomentum : MonoBehaviour, ITooltipStrategy
    {
        #region SERIALIZED FIELDS

        [SerializeField]
        private ExtraMomentumConfiguration orderSettings;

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
            // PAR1 is the repetition count with the order, one more than the clash setting, and
            // PAR2 is the plain setting. For example, MomentumRepetitions 2 shows 3 against 2.
            rowRollSetter.SetParam("PAR1", Common.Utils.ReadableValue.NumberToString(clashSettings.MomentumRepetitions + 1));
            rowRollSetter.SetParam("PAR2", Common.Utils.ReadableValue.NumberToString(clashSettings.MomentumRepetitions));
            composite.Add(rowRollSetter.Text);

            //Penalty
            Localization.LocalizationParameterSetter rowPenaltySetter = new Localization.LocalizationParameterSetter(composer.RowPenalties);
            // The penalty row shows the combined modifier against the base one. For example, a
            // base modifier of 2 and an order modifier of 3 show 5 against 2.
            int advantageValue = clashSettings.AdvantageBaseModifier + orderSettings.AdvantageBaseDifficultyModifier;
            rowPenaltySetter.SetParam("PAR1", Common.Utils.ReadableValue.NumberToString(advantageValue));
            rowPenaltySetter.SetParam("PAR2", Common.Utils.ReadableValue.NumberToString(clashSettings.AdvantageBaseModifier));
            composite.Add(rowPenaltySetter.Text);

            //Fatigue
            Localization.LocalizationParameterSetter rowFatigue = new Localization.LocalizationParameterSetter(composer.RowFatigue);
            // PAR1 is the extra fatigue for the whole formation and PAR2 the extra for its front
            // line.
            rowFatigue.SetParam("PAR1", Common.Utils.ReadableValue.NumberToString(orderSettings.AdditionalFatigueFormation));
            rowFatigue.SetParam("PAR2", Common.Utils.ReadableValue.NumberToString(orderSettings.AdditionalFatigueFrontLine));
            composite.Add(rowFatigue.Text);

            //Commitments
            forbiddenComposer.PublishActive(orderSettings.BaseSettings.ForbiddenCommitments, composite);
            // These are the same lists SpecialOrderControl checks to make the order's toggle
            // non-interactable. The tooltip thus states the conditions under which the control is
            // disabled.
            forbiddenComposer.PublishOpponent(orderSettings.BaseSettings.ForbiddenOpponentCommitments, composite);

            //Launch
            newTooltip.DisplayTooltip(composite);
            // The instance is created under the container, and its GameObject is handed back so
            // the caller can keep or remove it.
            return newTooltip.gameObject;
        }

        #region DEBUG

        private void OnValidate()
        {
        }

        #endregion DEBUG
    }
}
