/*
 * Picks a battalion's battle decisions by random draw. For commitments, special orders and lull
 * steps, it asks weighers for a weight per option and wraps each option as a ProportionValue. It
 * then rescales the list with a ProportionNormalizer and draws one entry with
 * ProportionValue.ChooseByRandom. The constructor builds every weigher and selector from the
 * factories in IFormationAIInitData and fixes the performing battalion, which every weigher
 * receives on each call. The first-line leader choice is not weighted here and is handed to the
 * FirstLineSelector.
 */
using System.Collections.Generic;

using Vellezo.Cent.Combat.Formation.Battalions.Commitments;
using Vellezo.Cent.Combat.Formation.Engagement;
using Vellezo.Cent.Combat.Formation.Engagement.Special;
using Vellezo.Cent.Combat.Formation.Lull;
using Vellezo.Cent.Common.Rng;
using Vellezo.Cent.Characters.NonAbilities;
using System.Linq;

namespace Vellezo.Cent.Combat.Formation.AI
{

    public class BattleDecisionAI
    {

        /// <summary>
        /// Each weigher yields exactly one weighted commitment per SelectCommitment call, so the
        /// number of weighers is the number of candidates.
        /// </summary>
        private IEnumerable<CommitmentWeigher> commitmentCalculators;
        private FirstLineSelector leaderFirstLineSelector;

        /// <summary>
        /// Weight of issuing no special order; it enters the special order draw on every call, cast
        /// to float.
        /// </summary>
        private int noSpecialOrderWeight;

        private SpecialOrderWeigher shieldPushCalculator;
        private SpecialOrderWeigher furyCalculator;
        private SpecialOrderWeigher extraMomentumCalculator;

        /// <summary>
        /// The battalion this AI decides for; set once in the constructor and passed as the
        /// performer to every weigher.
        /// </summary>
        private Battalions.Battalion performer;


        /// <summary>
        /// One normalizer per decision type, all three built with the same NormalizeTo and
        /// DiscardThreshold settings.
        /// </summary>
        private ProportionNormalizer<ICommitment> commitmentWeightsNormalizer;
        private ProportionNormalizer<ISpecialOrderActivator> specialOrderWeightNormalizer;
        private ProportionNormalizer<LullSelectableStep> lullSelectableWeightsNormalizer;

        private LullSelectableWeigher lullSelectableWeigher;



        public BattleDecisionAI(IFormationAIInitData aiSettings, Battalions.Battalion battalion)
        {
            commitmentCalculators = aiSettings.CommitmentFactory.MakeWeighers();

            leaderFirstLineSelector = aiSettings.FirstLineSelectorFactory.MakeFirstLineSelector();

            noSpecialOrderWeight = aiSettings.SpecialOrderFactory.NoOrderWeight;

            shieldPushCalculator = aiSettings.SpecialOrderFactory.MakeShieldPushWeigher();
            furyCalculator = aiSettings.SpecialOrderFactory.MakeFuryWeigher();
            extraMomentumCalculator = aiSettings.SpecialOrderFactory.MakeExtraMomentum();

            lullSelectableWeigher = aiSettings.LullFactory.MakeSelectableWeighter();

            performer = battalion;

            commitmentWeightsNormalizer = new ProportionNormalizer<ICommitment>(aiSettings.NormalizeTo, aiSettings.DiscardThreshold);
            specialOrderWeightNormalizer = new ProportionNormalizer<ISpecialOrderActivator>(aiSettings.NormalizeTo, aiSettings.DiscardThreshold);
            lullSelectableWeightsNormalizer = new ProportionNormalizer<LullSelectableStep>(aiSettings.NormalizeTo, aiSettings.DiscardThreshold);
        }


        /// <summary>
        /// Every weigher adds an entry, even with zero weight, unlike SelectLullStep, which drops
        /// weights that are not positive; fatigue, opponent and support data go straight through to
        /// each weigher.
        /// </summary>
        public ICommitment SelectCommitment(int avgFirstLineFatigue, Battalions.Battalion opponent, EngagementSupportData supportData)
        {
            List<ProportionValue<ICommitment>> availableCommitments = new List<ProportionValue<ICommitment>>();

            foreach (var weighter in commitmentCalculators)
            {
                var weighted = weighter.CalculateWeight(avgFirstLineFatigue, performer, opponent, supportData);

                var commitmentEntry = ProportionValue.Create(weighted.Weight, weighted.Element);

                availableCommitments.Add(commitmentEntry);
            }

            // Normalizing replaces the list, so the draw below works on the rescaled proportions
            // rather than the raw weights.
            availableCommitments = commitmentWeightsNormalizer.Normalize(availableCommitments, true).ToList();

            return ProportionValue.ChooseByRandom(availableCommitments).Value;
        }


        public bool SelectFirstLineLeader(CravenTracker cravenStatus, Fatigue leaderFatigue)
        {
            return leaderFirstLineSelector.SelectFirstLine(cravenStatus, leaderFatigue);
        }


        /// <summary>
        /// Candidates are the no-order entry plus each of the three special orders that still has
        /// uses in the performer's register and that its weigher reports as available against this
        /// opponent.
        /// </summary>
        public ISpecialOrderActivator SelectSpecialOrder(
            SpecialOrdersRegister performerRegister,
            Battalions.Battalion opponent,
            EngagementSupportData supportData
        ) {
            var availableOrders = new List<ProportionValue<ISpecialOrderActivator>>();

            // The no-order entry is added first and unconditionally, so the list is never empty
            // when it reaches the draw, even with every special order spent or unavailable.
            ISpecialOrderActivator noOrderActivator = new SpecialOrderActivatorNull();

            var noOrderEntry = ProportionValue.Create((float)noSpecialOrderWeight, noOrderActivator);

            availableOrders.Add(noOrderEntry);


            // The use check is evaluated first, so IsAvailable and CalculateWeight are skipped for
            // an order with no uses left; each activator is built around the register's entry for
            // the same order.
            if (!performerRegister.SpecialOrderShieldPush.IsNoMoreUses && shieldPushCalculator.IsAvailable(performer, opponent))
            {
                var weight = shieldPushCalculator.CalculateWeight(performer, opponent, supportData);

                ISpecialOrderActivator shieldPushActivator = new SpecialOrderActivatorShieldPush(performerRegister.SpecialOrderShieldPush);

                var shieldPushEntry = ProportionValue.Create(weight, shieldPushActivator);

                availableOrders.Add(shieldPushEntry);
            }


            if (!performerRegister.SpecialOrderFury.IsNoMoreUses && furyCalculator.IsAvailable(performer, opponent))
            {
                var weight = furyCalculator.CalculateWeight(performer, opponent, supportData);

                ISpecialOrderActivator furyActivator = new SpecialOrderActivatorFury(performerRegister.SpecialOrderFury);

                var furyEntry = ProportionValue.Create(weight, furyActivator);

                availableOrders.Add(furyEntry);
            }


            if (!performerRegister.SpecialOrderExtraMomentum.IsNoMoreUses && extraMomentumCalculator.IsAvailable(performer, opponent))
            {
                var weight = extraMomentumCalculator.CalculateWeight(performer, opponent, supportData);

                ISpecialOrderActivator extraMomentumActivator = new SpecialOrderActivatorExtraMomentum(performerRegister.SpecialOrderExtraMomentum);

                var extraMomentumEntry = ProportionValue.Create(weight, extraMomentumActivator);

                availableOrders.Add(extraMomentumEntry);
            }

            availableOrders = specialOrderWeightNormalizer.Normalize(availableOrders, true).ToList();

            return ProportionValue.ChooseByRandom(availableOrders).Value;
        }


        public void EnteredNewLull(bool isBis)
        {
        }


        /// <summary>
        /// Steps weighted zero or below are left out; if none remain, null is returned without
        /// normalizing or drawing, so callers must handle the case where no step is chosen.
        /// </summary>
        public LullSelectableStep? SelectLullStep(IEnumerable<LullSelectableStep> availableSteps)
        {
            var selectableSteps = new List<ProportionValue<LullSelectableStep>>();

            foreach (var selectableStep in availableSteps)
            {
                var weighted = lullSelectableWeigher.CalculateWeight(performer, selectableStep);

                if (weighted.Weight > 0)
                {
                    // The entry holds the element returned by the weigher, not the loop variable.
                    var selectableStepEntry = ProportionValue.Create(weighted.Weight, weighted.Element);

                    selectableSteps.Add(selectableStepEntry);
                }
            }

            if (selectableSteps.Count > 0)
            {
                selectableSteps = lullSelectableWeightsNormalizer.Normalize(selectableSteps, true).ToList();

                return ProportionValue.ChooseByRandom(selectableSteps).Value;
            }

            return null;
        }

    }
}
