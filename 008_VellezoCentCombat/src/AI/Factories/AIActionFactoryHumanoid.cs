/*
 * Gives a humanoid fighter's AI its candidate actions. CreateActions pairs each inspector-assigned
 * action type with a usability evaluator and a command producer inside an ActionAIWrapper. The
 * Make methods below build each producer's weighing parts. Most use a TypicalActionWeigher made
 * from a conduct asset and a DifferentFactorsCalculator whose stance, relevant-factor, skill and
 * inferiority calculators vary per action. Related wrappers are grouped into
 * ActionAIWrapperAggregated objects that share one ProportionNormalizer, and all of them sit under
 * one outer aggregate. Close In is the exception: it is returned beside that aggregate in
 * AIActionsAvailable.
 */
using System.Collections.Generic;
using Vellezo.Cent.Combat.Actions.Support.Wrappers;
using Vellezo.Cent.Combat.Actions.Types;
using Vellezo.Cent.Combat.AI.Conducts;
using Vellezo.Cent.Combat.AI.Factors;
using Vellezo.Cent.Common.Rng;
using UnityEngine;

namespace Vellezo.Cent.Combat.AI.Factories {
    [CreateAssetMenu(fileName = "AI Actions Factory Humanoid", menuName = "Cent/Combat/AI/Actions Factory Humanoid")]
    public class AIActionFactoryHumanoid : AIActionFactory {
        [Header("Strike")]
        [SerializeField] private ActionTypeStrike strike = default;
        [SerializeField] private TypicalActionConduct strikeConduct = default;
        /// <summary>
        /// Both the Strike and the Soft Spot body part selectors read this conduct, so editing it
        /// changes both.
        /// </summary>
        [SerializeField] private BodyPartConduct bodyPartConduct = default;

        [Header("Soft Spot Strike")]
        [SerializeField] private ActionTypeStrike softSpotStrike = default;
        [SerializeField] private TypicalActionConduct softSpotConduct = default;
        /// <summary>
        /// This conduct is used twice: once by the SoftSpotWeigher and once as the second argument
        /// of the soft spot body part selector.
        /// </summary>
        [SerializeField] private SoftSpotConduct softSpotSpecificConduct = default;

        [Header("Feint")]
        [SerializeField] private ActionTypeFeint feint = default;
        [SerializeField] private TypicalActionConduct normalFeintConduct = default;
        [SerializeField] private TypicalActionConduct deftFeintConduct = default;
        [SerializeField] private TypicalActionConduct bluffFeintConduct = default;
        /// <summary>
        /// The three feint sub-types share the single feint action type. CreateActions pairs each
        /// one with its own conduct.
        /// </summary>
        [SerializeField] private Actions.Types.Sub.SubActionTypeStanceAbater normalFeintSub = default;
        [SerializeField] private Actions.Types.Sub.SubActionTypeStanceAbater deftFeintSub = default;
        [SerializeField] private Actions.Types.Sub.SubActionTypeStanceAbater bluffFeintSub = default;

        [Header("Shield")]
        [SerializeField] private ActionTypeBash shieldAttack = default;
        /// <summary>
        /// Only SkillDifferenceBash reads this, so it shapes the skill difference for every shield
        /// bash variant.
        /// </summary>
        [SerializeField] private BashUtilityWrapper shieldBashWrapper = default;
        [SerializeField, Tooltip("Conduct used for all bashes, except for Straight Knock")] private TypicalActionConduct bashConduct = default;
        [SerializeField] private TypicalActionConduct straightKnockConduct = default;
        /// <summary>
        /// Straight Knock is the only bash sub-type paired with straightKnockConduct. High Knock
        /// and Charge both use bashConduct.
        /// </summary>
        [SerializeField] private Actions.Types.Sub.SubActionTypeStanceAbater straightKnockBashSub = default;
        [SerializeField] private Actions.Types.Sub.SubActionTypeStanceAbater highKnockBashSub = default;
        [SerializeField] private Actions.Types.Sub.SubActionTypeStanceAbater chargeBashSub = default;

        [Header("Defensive Focus")]
        [SerializeField] private ActionTypeDefensiveFocus defensiveFocus = default;
        [SerializeField] private TypicalActionConduct defensiveFocusConduct = default;

        [Header("Prepare Attack")]
        [SerializeField] private ActionTypePrepareAttack prepareAttack = default;
        [SerializeField] private TypicalActionConduct prepareAttackConduct = default;
        /// <summary>
        /// Feeds a PotentiallySureWeigher, which Prepare Attack receives in addition to its typical
        /// weigher.
        /// </summary>
        [SerializeField] private PotentiallySureConduct surePrepareAttackConduct = default;

        [Header("Recoup Focus")]
        [SerializeField] private ActionTypeRecoupFocus recoupFocus = default;
        [SerializeField] private RecoverConduct recoupFocusConduct = default;

        [Header("Recover")]
        [SerializeField] private ActionTypeRecover recover = default;
        /// <summary>
        /// Trick also reads this conduct and builds its own RecoverWeigher from it, so edits here
        /// change both Recover and Trick.
        /// </summary>
        [SerializeField] private RecoverConduct recoverConduct = default;
        [SerializeField] private PotentiallySureConduct sureRecoverConduct = default;

        [Header("Trick")]
        [SerializeField] private ActionTypeTrick trick = default;
        [SerializeField] private TypicalActionConduct trickConduct = default;

        [Header("Intimidate")]
        [SerializeField] private ActionTypeIntimidate intimidate = default;
        [SerializeField] private TypicalActionConduct intimidateConduct = default;

        /// <summary>
        /// The @ prefix lets the keyword continue be used as a field name. closeIn has the same
        /// ActionTypeContinue type but is wired up separately.
        /// </summary>
        [Header("Continue")]
        [SerializeField] private ActionTypeContinue @continue = default;
        [SerializeField] private ActionTypeContinue closeIn = default;
        
        /// <summary>
        /// Builds new wrappers, producers and weighers on every call, and the asset keeps nothing
        /// between calls. aiSettings supplies the normalizer bounds and the aggressiveness value,
        /// and only Defensive Focus uses the aggressiveness.
        /// </summary>
        public override AIActionsAvailable CreateActions(IAIInitData aiSettings) {
            var ret = new List<IActionAIWrapper>();

            // This one normalizer instance is passed to all three ActionAIWrapperAggregated
            // objects created below.
            var norm = new ProportionNormalizer<WeightedElement<Actions.Commands.IActionCommand>>(aiSettings.NormalizeTo, aiSettings.DiscardThreshold);

            ret.Add(MakeWrapperStrike());

            ret.Add(MakeWrapperSoftSpot());

            // The feint action type is added three times with a different sub-type and conduct
            // each time, which gives three separate top-level entries.
            ret.Add(MakeWrapperFeint(normalFeintSub, normalFeintConduct));
            ret.Add(MakeWrapperFeint(deftFeintSub, deftFeintConduct));
            ret.Add(MakeWrapperFeint(bluffFeintSub, bluffFeintConduct));

            // Straight Knock and High Knock go into one aggregate, which the outer list holds as a
            // single entry. Charge Bash is added afterwards as its own entry.
            var straightKnockBash = MakeWrapperShield(straightKnockBashSub, straightKnockConduct);
            var highKnockBash = MakeWrapperShield(highKnockBashSub, bashConduct);
            var knockAggWrapper = new ActionAIWrapperAggregated(norm, new List<IActionAIWrapper> { straightKnockBash, highKnockBash });
            ret.Add(knockAggWrapper);

            ret.Add(MakeWrapperShield(chargeBashSub, bashConduct));

            // Defensive Focus is the only action that receives aiSettings.Aggressiveness.
            ret.Add(MakeWrapperDefensiveFocus(aiSettings.Aggressiveness));

            ret.Add(MakeWrapperPrepareAttack());

            // Recoup Focus and Recover are grouped like the knocks and appear as one entry of the
            // outer list.
            var recoupFocusWrapper = MakeWrapperRecoupFocus();
            var recoverWrapper = MakeWrapperRecover();
            var recoverAggWrapper = new ActionAIWrapperAggregated(norm, new List<IActionAIWrapper> { recoupFocusWrapper, recoverWrapper });
            ret.Add(recoverAggWrapper);

            ret.Add(MakeWrapperTrick());

            ret.Add(MakeWrapperIntimidate());
            ret.Add(MakeWrapperContinue());

            // Close In is built but never added to ret, so the outer aggregate does not include
            // it. It reaches AIActionsAvailable as a separate argument.
            var closeInWrapper = MakeWrapperCloseIn();

            // At this point ret holds 13 entries: eleven single wrappers and the two aggregates.
            var retAgg = new ActionAIWrapperAggregated(norm, ret);

            return new AIActionsAvailable(retAgg, closeInWrapper);
        }

        ActionAIWrapper MakeWrapperStrike() {
            return new ActionAIWrapper(new ActionUsabilityEvaluator(strike), MakeCommandProducerStrike());
        }

        ActionAIWrapper MakeWrapperSoftSpot() {
            return new ActionAIWrapper(new ActionUsabilityEvaluator(softSpotStrike), MakeCommandProducerSoftSpot());
        }

        /// <summary>
        /// ActionUsabilityEvaluatorSub receives both the shared action type and the sub-type.
        /// Actions without sub-types use the plain evaluator instead.
        /// </summary>
        ActionAIWrapper MakeWrapperFeint(Actions.Types.Sub.SubActionTypeStanceAbater subActionType, TypicalActionConduct conduct) {
            return new ActionAIWrapper(new ActionUsabilityEvaluatorSub(feint, subActionType), MakeCommandProducerFeint(subActionType, conduct));
        }

        ActionAIWrapper MakeWrapperShield(Actions.Types.Sub.SubActionTypeStanceAbater subActionType, TypicalActionConduct conduct) {
            return new ActionAIWrapper(new ActionUsabilityEvaluatorSub(shieldAttack, subActionType), MakeCommandProducerShield(subActionType, conduct));
        }

        ActionAIWrapper MakeWrapperDefensiveFocus(int aggressiveness) {
            return new ActionAIWrapper(new ActionUsabilityEvaluator(defensiveFocus), MakeCommandProducerDefensiveFocus(aggressiveness));
        }

        ActionAIWrapper MakeWrapperPrepareAttack() {
            return new ActionAIWrapper(new ActionUsabilityEvaluator(prepareAttack), MakeCommandProducerPrepareAttack());
        }

        ActionAIWrapper MakeWrapperRecoupFocus() {
            return new ActionAIWrapper(new ActionUsabilityEvaluator(recoupFocus), MakeCommandProducerRecoupFocus());
        }

        ActionAIWrapper MakeWrapperRecover() {
            return new ActionAIWrapper(new ActionUsabilityEvaluator(recover), MakeCommandProducerRecover());
        }

        ActionAIWrapper MakeWrapperTrick() {
            return new ActionAIWrapper(new ActionUsabilityEvaluator(trick), MakeCommandProducerTrick());
        }

        ActionAIWrapper MakeWrapperIntimidate() {
            return new ActionAIWrapper(new ActionUsabilityEvaluator(intimidate), MakeCommandProducerIntimidate());
        }

        ActionAIWrapper MakeWrapperContinue() {
            return new ActionAIWrapper(new ActionUsabilityEvaluator(@continue), MakeCommandProducerContinue());
        }

        ActionAIWrapper MakeWrapperCloseIn() {
            return new ActionAIWrapper(new ActionUsabilityEvaluator(closeIn), MakeCommandProducerCloseIn());
        }

        /// <summary>
        /// Uses StanceDifferenceAggressive for the stance difference, the weapon for the skill
        /// difference, and RelevantFactorNull as the relevant factor.
        /// </summary>
        CommandProducerStrike MakeCommandProducerStrike() {
            var factorsCalculator = new DifferentFactorsCalculator(new StanceDifferenceAggressive(), new RelevantFactorNull()) {
                SkillDifferenceCalculator = new SkillDifferenceWeapon()
            };
            var weigher = new TypicalActionWeigher(strikeConduct, factorsCalculator);
            var bodyPartSelector = new BodyPartSelector(bodyPartConduct);
            return new CommandProducerStrike(strike, weigher, bodyPartSelector);
        }

        /// <summary>
        /// Same calculator setup as Strike, but with its own action type and conduct. The extra
        /// SoftSpotWeigher and the selector's second conduct set it apart, while the producer type
        /// stays CommandProducerStrike.
        /// </summary>
        CommandProducerStrike MakeCommandProducerSoftSpot() {
            var factorsCalculator = new DifferentFactorsCalculator(new StanceDifferenceAggressive(), new RelevantFactorNull()) {
                SkillDifferenceCalculator = new SkillDifferenceWeapon()
            };
            var weigher = new TypicalActionWeigher(softSpotConduct, factorsCalculator);
            var softSpotWeigher = new SoftSpotWeigher(softSpotSpecificConduct);
            var bodyPartSelector = new BodyPartSelector(bodyPartConduct, softSpotSpecificConduct);
            return new CommandProducerStrike(softSpotStrike, weigher, bodyPartSelector, softSpotWeigher);
        }

        /// <summary>
        /// All three feint variants share this setup with RelevantFactorAwareness. Only the conduct
        /// given to the weigher and the sub-type differ.
        /// </summary>
        CommandProducerFeint MakeCommandProducerFeint(Actions.Types.Sub.SubActionTypeStanceAbater subActionType, TypicalActionConduct conduct) {
            var factorsCalculator = new DifferentFactorsCalculator(new StanceDifferenceAggressive(), new RelevantFactorAwareness()) {
                SkillDifferenceCalculator = new SkillDifferenceWeapon()
            };
            var weigher = new TypicalActionWeigher(conduct, factorsCalculator);
            return new CommandProducerFeint(feint, weigher, subActionType);
        }

        /// <summary>
        /// Bashes use RelevantFactorStrength and take their skill difference from shieldBashWrapper
        /// instead of the weapon.
        /// </summary>
        CommandProducerBash MakeCommandProducerShield(Actions.Types.Sub.SubActionTypeStanceAbater subActionType, TypicalActionConduct conduct) {
            var factorsCalculator = new DifferentFactorsCalculator(new StanceDifferenceAggressive(), new RelevantFactorStrength()) {
                SkillDifferenceCalculator = new SkillDifferenceBash(shieldBashWrapper)
            };
            var weigher = new TypicalActionWeigher(conduct, factorsCalculator);
            return new CommandProducerBash(shieldAttack, weigher, subActionType);
        }

        /// <summary>
        /// Unlike Strike, Feint and Bash, no SkillDifferenceCalculator is set here. The stance
        /// difference comes from StanceDifferenceAbsolute, and the aggressiveness goes to
        /// RelevantFactorCareful.
        /// </summary>
        CommandProducerDefensiveFocus MakeCommandProducerDefensiveFocus(int aggressiveness) {
            var factorsCalculator = new DifferentFactorsCalculator(new StanceDifferenceAbsolute(), new RelevantFactorCareful(aggressiveness));
            var weigher = new TypicalActionWeigher(defensiveFocusConduct, factorsCalculator);
            return new CommandProducerDefensiveFocus(defensiveFocus, weigher);
        }

        /// <summary>
        /// Prepare Attack gets two weighers: the typical one and a PotentiallySureWeigher built
        /// from surePrepareAttackConduct.
        /// </summary>
        CommandProducerPrepareAttack MakeCommandProducerPrepareAttack() {
            var factorsCalculator = new DifferentFactorsCalculator(new StanceDifferenceAggressive(), new RelevantFactorDiscipline());
            var weigher = new TypicalActionWeigher(prepareAttackConduct, factorsCalculator);
            var sureWeigher = new PotentiallySureWeigher(surePrepareAttackConduct);
            return new CommandProducerPrepareAttack(prepareAttack, weigher, sureWeigher);
        }

        /// <summary>
        /// Recoup Focus has no factors calculator. Its only weigher is a RecoverWeigher built from
        /// recoupFocusConduct.
        /// </summary>
        CommandProducerRecoupFocus MakeCommandProducerRecoupFocus() {
            var weigher = new RecoverWeigher(recoupFocusConduct);
            return new CommandProducerRecoupFocus(recoupFocus, weigher);
        }

        /// <summary>
        /// Follows the same RecoverWeigher pattern as Recoup Focus and adds a
        /// PotentiallySureWeigher built from sureRecoverConduct.
        /// </summary>
        CommandProducerRecover MakeCommandProducerRecover() {
            var weigher = new RecoverWeigher(recoverConduct);
            var sureWeigher = new PotentiallySureWeigher(sureRecoverConduct);
            return new CommandProducerRecover(recover, weigher, sureWeigher);
        }

        /// <summary>
        /// Trick sets an InferiorityConditionCalculator instead of a skill difference calculator.
        /// It also gets a RecoverWeigher built from recoverConduct, which comes before its typical
        /// weigher in the constructor.
        /// </summary>
        CommandProducerTrick MakeCommandProducerTrick() {
            var factorsCalculator = new DifferentFactorsCalculator(new StanceDifferenceAbsolute(), new RelevantFactorTrick()) {
                InferiorityConditionCalculator = new InferiorityConditionTrick()
            };
            var weigher = new TypicalActionWeigher(trickConduct, factorsCalculator);
            var recoverWeigher = new RecoverWeigher(recoverConduct);
            return new CommandProducerTrick(trick, recoverWeigher, weigher);
        }

        /// <summary>
        /// Like Trick, Intimidate sets only the inferiority condition calculator, but it pairs it
        /// with StanceDifferenceAggressive.
        /// </summary>
        CommandProducerIntimidate MakeCommandProducerIntimidate() {
            var factorsCalculator = new DifferentFactorsCalculator(new StanceDifferenceAggressive(), new RelevantFactorIntimidate()) {
                InferiorityConditionCalculator = new InferiorityConditionIntimidate()
            };
            var weigher = new TypicalActionWeigher(intimidateConduct, factorsCalculator);
            return new CommandProducerIntimidate(intimidate, weigher);
        }

        /// <summary>
        /// Continue and Close In take no weigher, and their two producers differ only in the action
        /// type passed.
        /// </summary>
        CommandProducerContinue MakeCommandProducerContinue() {
            return new CommandProducerContinue(@continue);
        }

        CommandProducerContinue MakeCommandProducerCloseIn() {
            return new CommandProducerContinue(closeIn);
        }

        private void OnValidate() {
        }
    }
}
