/*
 * Chooses and runs a computer fighter's action in two steps: it picks an attitude, then lets the
 * available actions pick a command, which is executed at once. The constructor builds four
 * attitude weighers from the AI settings, with the cautious one taking the aggressiveness value.
 * It also sets up the action set, the opponent selector and the normalizer. Act selects a target
 * first, while ActPreliminary works without one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Vellezo.Cent.Combat.AI;
using Vellezo.Cent.Combat.AI.Factors;
using Vellezo.Cent.Combat.AI.Factories;
using Vellezo.Cent.Combat.Attitudes;
using Vellezo.Cent.Combat.Fighters;
using Vellezo.Cent.Common.Rng;
using Vellezo.Cent.Combat.Actions.Commands;

namespace Vellezo.Cent.Combat.Actions.Selectors
{
    public class ActionSelectorAI : ActionSelector
    {
        /// <summary>
        /// Calculators are weighed in this list's order, and the weighed results keep that order.
        /// </summary>
        private List<AttitudeWeigher> attitudeCalculators;
        private AIActionsAvailable actionsAvailable;
        private OpponentSelector opponentSelector;
        private int aggressiveness;
        private ProportionNormalizer<IAttitude> attitudeWeightsNormalizer;

        public ActionSelectorAI(IAIInitData aiSettings, IFighter fighter) : base(fighter)
        {
            aggressiveness = aiSettings.Aggressiveness;
            opponentSelector = aiSettings.OpponentSelectionFactory.GetSelector();
            attitudeCalculators = new List<AttitudeWeigher>();
            IAIAttitudeFactory attitudesF = aiSettings.AttitudeFactory;
            attitudeCalculators.Add(attitudesF.MakeCalculatorNormal());
            attitudeCalculators.Add(attitudesF.MakeCalculatorSwift());
            attitudeCalculators.Add(attitudesF.MakeCalculatorForceful());
            attitudeCalculators.Add(attitudesF.MakeCalculatorCautious(aggressiveness));
            actionsAvailable = aiSettings.ActionsFactory.CreateActions(aiSettings);
            attitudeWeightsNormalizer = new ProportionNormalizer<IAttitude>(aiSettings.NormalizeTo, aiSettings.DiscardThreshold);
        }

        public override void Act(IActionRunner actionRunner)
        {
            // The target is chosen first because each weigher receives it, and the health passed
            // to the common factors comes from it.
            IFighter target = opponentSelector.SelectOpponent(fighter);
            EvaluateAttitudes(target);
            IActionCommand command = EvaluateActions(actionRunner, target);
            command.Execute();
        }

        public override void ActPreliminary(IActionRunner actionRunner, bool isFirstToAct)
        {
            // No target here, so only calculators available without one are weighed. isFirstToAct
            // further limits them to those allowed for the first preliminary action.
            EvaluateAttitudes(null, isFirstToAct);
            IActionCommand command = EvaluateActionsPreliminary(actionRunner);
            command.Execute();
        }

        private void EvaluateAttitudes(IFighter currentTarget, bool isPreliminaryFastest = false)
        {
            bool hasSpentAction = fighter.SpeedFactor.HasSpentAction;
            // With a null target, the null-conditional operator passes null health into the common
            // factors.
            CommonFactorsGroup commonFactors = new CommonFactorsGroup(fighter, currentTarget?.Character.NonAbilityStats.Health);
            IEnumerable<IFighter> enemies = fighter.FactionsTracker.GetEnemies();
            // Stays 100 when the fighter has no enemies; otherwise it becomes the highest current
            // stance among them.
            int enemyMaxStance = 100;
            if (enemies.Any())
            {
                enemyMaxStance = enemies.Max((IFighter f) => f.Character.NonAbilityStats.Stance.CurrentStance);
            }
            List<WeightedElement<IAttitude>> weightedResults = new List<WeightedElement<IAttitude>>();
            foreach (var attitudeCalc in attitudeCalculators)
            {
                // Calculators that cannot work in this situation are left out entirely rather than
                // given zero weight.
                if (currentTarget == null && !attitudeCalc.IsAvailableWithoutTarget()) continue;
                if (isPreliminaryFastest && !attitudeCalc.IsAvailableForPreliminaryFirst()) continue;
                bool isFollowup = false;
                // Once the fighter has spent an action, a calculator matching the current attitude
                // is marked as a follow-up.
                if (hasSpentAction)
                {
                    isFollowup = attitudeCalc.IsCurrent(fighter.AttitudeStatus.Attitude);
                    // If any calculator forces continuity, the method returns at once: no weights
                    // are drawn and the attitude is left as it is.
                    if (attitudeCalc.ForceContinuity(isFollowup, fighter, enemyMaxStance)) return;
                }
                var weightedResult = attitudeCalc.CalculateWeight(fighter, currentTarget, enemyMaxStance, commonFactors, isFollowup);
                weightedResults.Add(weightedResult);
            }
            List<ProportionValue<IAttitude>> proportionResults = new List<ProportionValue<IAttitude>>();
            foreach (var res in weightedResults)
            {
                proportionResults.Add(ProportionValue.Create(res.Weight, res.Element));
            }
            // Weights become proportions, are normalized with the settings' NormalizeTo and
            // DiscardThreshold, and then one attitude is drawn at random from the result.
            proportionResults = attitudeWeightsNormalizer.Normalize(proportionResults, true).ToList();
            IAttitude attitudeChoiceResult = proportionResults.ChooseByRandom().Value;
            // The second argument is true only while no action has been spent.
            fighter.AttitudeStatus.ChangeAttitude(attitudeChoiceResult, !hasSpentAction);
        }

        private IActionCommand EvaluateActions(IActionRunner actionRunner, IFighter currentTarget)
        {
            ActionAim doFirst = new ActionAim(fighter)
            {
                Target = currentTarget
            };

            // The aim starts from this fighter and carries the chosen target; the action set
            // decides which command comes back.
            IActionCommand cmd = actionsAvailable.PickAction(actionRunner, doFirst);
            return cmd;
        }

        private IActionCommand EvaluateActionsPreliminary(IActionRunner actionRunner)
        {
            ActionAim doFirst = new ActionAim(fighter);

            IActionCommand cmd = actionsAvailable.PickActionPreliminary(actionRunner, doFirst);
            return cmd;
        }

    }
}
