/*
 * Builds a strike command aimed at a chosen body part. When a soft-spot weigher is supplied, its
 * weight is computed first, and a null result drops the strike before any body part is selected.
 * BodyPartSelector then picks the part, and a null part also drops the strike. A new aim carrying
 * that part is scored by the typical weigher, and the soft-spot and typical weights are summed
 * into the command's weight.
 */
using Vellezo.Cent.Combat.Actions;
using Vellezo.Cent.Combat.Actions.Commands;
using Vellezo.Cent.Combat.Actions.Types;
using Vellezo.Cent.Characters.Anatomy;
using Vellezo.Cent.Combat.Fighters;
using Vellezo.Cent.Common.Rng;

namespace Vellezo.Cent.Combat.AI
{
    public class CommandProducerStrike : ICommandProducer
    {
        private readonly ActionTypeStrike actionType;
        private readonly TypicalActionWeigher actionWeigher;
        private readonly BodyPartSelector bpSelector;
        /// <summary>
        /// Set only by the four-argument constructor; when null, the strike is an ordinary one with
        /// no soft-spot weight.
        /// </summary>
        private readonly SoftSpotWeigher softSpotWeigher;

        public CommandProducerStrike(ActionTypeStrike actionType, TypicalActionWeigher actionWeigher,
            BodyPartSelector bpSelector)
        {
            this.actionType = actionType;
            this.actionWeigher = actionWeigher;
            this.bpSelector = bpSelector;
        }

        public CommandProducerStrike(ActionTypeStrike actionType, TypicalActionWeigher actionWeigher,
            BodyPartSelector bpSelector, SoftSpotWeigher softSpotWeigher)
        {
            this.actionType = actionType;
            this.actionWeigher = actionWeigher;
            this.bpSelector = bpSelector;
            this.softSpotWeigher = softSpotWeigher;
        }

        public WeightedElement<IActionCommand> MakeCommand(IActionRunner runner, ActionAim actionAim)
        {
            float weight = 0;
            if (softSpotWeigher != null)
            {
                var softSpotWeight = softSpotWeigher.CalculateWeight(actionAim.Performer);
                // A null soft-spot weight means the performer's weapon skill is below the
                // requirement, so no soft-spot strike is offered.
                if (softSpotWeight == null) return null;
                weight += softSpotWeight.Value;
            }

            var selectedBodyPart = BodyPartSelection(actionAim.Performer, actionAim.Target);
            // For soft-spot strikes the selector returns null when no part keeps a usable weight,
            // which ends the strike here.
            if (selectedBodyPart == null) return null;
            // A fresh aim is built so the command carries the selected body part as BpTarget,
            // leaving the caller's aim unchanged.
            var bpAim = new ActionAim(actionAim.Performer)
            {
                Target = actionAim.Target,
                BpTarget = selectedBodyPart
            };
            //evaluate weight
            var actionWeigh = actionWeigher.CalculateWeight(bpAim.Performer, bpAim.Target);
            if (actionWeigh == null) return null;
            weight += actionWeigh.Value;
            // Example: soft-spot weight 2 plus typical weight 4 gives 6; an ordinary strike starts
            // at 0 and gets only the typical weight.
            return new WeightedElement<IActionCommand>(actionType.MakeCommand(runner, bpAim), weight);
        }

        private IBodyPart BodyPartSelection(IFighter performer, IFighter target)
        {
            return bpSelector.Select(performer, target);
        }
    }
}
