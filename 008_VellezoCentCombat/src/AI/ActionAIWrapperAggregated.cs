/*
 * Combines several action wrappers into one. It asks each wrapper for a weighted command and drops
 * the nulls. It then turns each weight into a proportion value, normalizes them, and picks one at
 * random by proportion. Because it implements the same wrapper interface, it can be used wherever
 * a single wrapper is expected.
 */
using System.Collections.Generic;
using System.Linq;
using Vellezo.Cent.Combat.Actions;
using Vellezo.Cent.Combat.Actions.Commands;
using Vellezo.Cent.Common.Rng;

namespace Vellezo.Cent.Combat.AI
{
    public class ActionAIWrapperAggregated : IActionAIWrapper
    {
        private readonly ProportionNormalizer<WeightedElement<IActionCommand>> actionWeightsNormalizer;
        /// <summary>
        /// This sequence is enumerated afresh on every MakeCommand call, so a lazy sequence is
        /// re-evaluated each time.
        /// </summary>
        private readonly IEnumerable<IActionAIWrapper> singleWrappers;


        public ActionAIWrapperAggregated(ProportionNormalizer<WeightedElement<IActionCommand>> actionWeightsNormalizer,
            IEnumerable<IActionAIWrapper> singleWrappers)
        {
            this.actionWeightsNormalizer = actionWeightsNormalizer;
            this.singleWrappers = singleWrappers;
        }


        public WeightedElement<IActionCommand> MakeCommand(IActionRunner runner, ActionAim actionAim)
        {
            List<WeightedElement<IActionCommand>> weightedCommands = new List<WeightedElement<IActionCommand>>();

            // Produce commands and evaluate usability
            foreach (var wrapper in singleWrappers)
            {
                var weightedCommand = wrapper.MakeCommand(runner, actionAim);

                if (weightedCommand != null)
                {
                    weightedCommands.Add(weightedCommand);
                }
            }

            // Convert to proportion values
            List<ProportionValue<WeightedElement<IActionCommand>>> actionProportionValues =
                new List<ProportionValue<WeightedElement<IActionCommand>>>();

            foreach (var weightedCommand in weightedCommands)
            {
                // Each proportion keeps the whole weighted element as its value, so the element
                // finally picked still carries its original weight.
                actionProportionValues.Add(ProportionValue.Create(weightedCommand.Weight, weightedCommand));
            }

            // Normalize with Proportion Normalizer
            if (actionProportionValues.Count == 0)
            {
                // No wrapper produced anything, so null goes up, just as it does from a single
                // unusable wrapper.
                return null;
            }

            // ToList materializes the normalized sequence before the random choice runs over it.
            actionProportionValues = actionWeightsNormalizer.Normalize(actionProportionValues, true).ToList();

            // Pick one by roll
            return ProportionValue.ChooseByRandom(actionProportionValues).Value;
        }
    }
}
