/*
 * Builds the hover tooltip for the Commitment held by a carrier component. With no commitment it
 * creates a plain descriptive tooltip with a title and a no-commitment text. Otherwise it creates
 * the commitment tooltip and fills its initiative, clash, turn-cost and other sections with lines
 * that the composer formats from the commitment's modifiers and from the clash and fighting-line
 * settings. Each call creates a new instance under the given container and returns its GameObject.
 */
using Vellezo.Cent.Combat.Formation;
using Vellezo.Cent.Combat.Formation.Battalions.Commitments;
using Vellezo.Cent.Combat.Formation.Battalions.Commitments.Tooltips;
using Vellezo.Cent.Combat.Formation.Clash;
using Vellezo.Cent.Combat.Formation.UI.Commitments.Tooltips;
using Vellezo.Cent.Common.Tooltips;
using Vellezo.Cent.Common.UI.Tooltips;
using UnityEngine;

namespace Vellezo.Cent.Formation.UI.Commitments.Tooltips
{
    /// <summary>
    /// Tooltip for a Commitment matching the effects on Formation Stats
    /// </summary>
    public class TooltipStrategyCommitment : MonoBehaviour, ITooltipStrategy
    {
        [SerializeField]
        [Tooltip("The composer of the tooltip text")]
        private CommitmentTooltipText composer;

        [SerializeField]
        [Tooltip("The carrier of the value used in this tooltip")]
        private CommitmentCarrier carrier;

        [SerializeField]
        private ClashConfiguration clashSettings;

        [SerializeField]
        private FightingLinesConfiguration linesSettings;

        [Space]
        [SerializeField]
        private TooltipCommitment tooltipPrefab;

        [SerializeField]
        private DescriptiveTooltip noCommitmentTooltipPrefab;

        /// <summary>
        /// Instantiate parents the new tooltip under container; the caller receives its GameObject.
        /// </summary>
        public GameObject LaunchTooltip(Transform container)
        {
            ICommitment commitment = this.carrier.Commitment;
            // A null commitment takes the early return, so nothing below reads members of a
            // missing commitment.
            if (commitment == null)
            {
                var noCommitmentTooltip =
                    Instantiate(this.noCommitmentTooltipPrefab, container);

                noCommitmentTooltip.SetTitle(this.composer.Title);
                noCommitmentTooltip.SetText(this.composer.NoCommitmentDescription);

                return noCommitmentTooltip.gameObject;
            }

            var tooltip = Instantiate(this.tooltipPrefab, container);
            tooltip.SetTitle(this.composer.Title, commitment.Description);
            new TooltipComposition(this.composer.Title, commitment.Description);
            var initBonus = this.composer.GetInitiative(commitment.InitiativeModifier);
            // Every element is added with 0 as its second argument, except the rear-lines fatigue
            // cost, which passes 1.
            tooltip.AddElementInitiative(initBonus, 0);
            var momBonus = this.composer.GetMomentum(commitment.MomentumModifier);
            tooltip.AddElementClash(momBonus, 0);
            var offenseBonus = this.composer.GetAdvantage(commitment.AdvantageAttModifier);
            tooltip.AddElementClash(offenseBonus, 0);
            var defenseBonus = this.composer.GetAdvantageDefense(commitment.AdvantageDefModifier);
            tooltip.AddElementClash(defenseBonus, 0);
            // A commitment divisor of 0 falls back to the clash settings' divisor. For example,
            // commitment 0, settings divisor 4 and loose change 2 give base 4 and loose 6;
            // commitment 3 gives base 3 and loose 5.
            int disciplineBonusBase = commitment.DisciplineDivisor == 0 ?
                this.clashSettings.DisciplineDivisor : commitment.DisciplineDivisor;
            int disciplineBonusLoose = disciplineBonusBase + this.clashSettings.LooseDisciplineDivisorChange;
            var discBonus = this.composer.GetDisciplineBonus(disciplineBonusBase, disciplineBonusLoose);
            tooltip.AddElementClash(discBonus, 0);
            var braBonus = this.composer.GetBraveryBonus(commitment.BraveryDivisor);
            tooltip.AddElementClash(braBonus, 0);
            var quicBonus = this.composer.GetQuicknessBonus(commitment.QuicknessFirstImpactDivisor);
            tooltip.AddElementClash(quicBonus, 0);
            var braRequ = this.composer.GetBraveryRequirement(commitment.BraveryRequirement);
            tooltip.AddElementClash(braRequ, 0);
            var hgBonus = this.composer.GetHighGroundDivisor(commitment.HighGroundDivisor);
            tooltip.AddElementClash(hgBonus, 0);
            var imbaCost = this.composer.GetImbalanceCost(commitment.ImbalanceVariation);
            tooltip.AddElementTurnCosts(imbaCost, 0);
            var fatForCost = this.composer.GetFatigueCostFormation(commitment.FatigueCostFormation);
            tooltip.AddElementTurnCosts(fatForCost, 0);
            var flFatigueCost = this.composer.GetFatigueCostFirstLine(commitment.FatigueCostFrontLine);
            tooltip.AddElementTurnCosts(flFatigueCost, 0);
            // This cost reads the fighting-lines settings rather than the commitment, so it shows
            // the same value for every commitment.
            var rearFatigueCost = this.composer.GetFatigueCostRearLines(this.linesSettings.RearLinesFatigueDivisor);
            tooltip.AddElementTurnCosts(rearFatigueCost, 1);
            var frontDefenseRedu = this.composer.GetFrontDefenseReduction(commitment.FrontDefenseDivisor);
            var advDmgAlt = this.composer.GetAdvantageDamageAlteration(commitment.AdvantageDamageMultiplier);
            // The Other section is hidden only when both texts are null or empty. If either has
            // content, both are added, even if one of them is empty.
            if (!(string.IsNullOrEmpty(frontDefenseRedu) && string.IsNullOrEmpty(advDmgAlt)))
            {
                tooltip.AddElementOther(frontDefenseRedu, 0);
                tooltip.AddElementOther(advDmgAlt, 0);
            }
            else
            {
                tooltip.HideSectionOther();
            }

            return tooltip.gameObject;
        }

        private void OnValidate()
        {
        }
    }
}
