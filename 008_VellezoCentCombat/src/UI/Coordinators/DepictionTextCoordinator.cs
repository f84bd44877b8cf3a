/*
 * Times the text depiction of a combat action as coroutines, with every pause scaled by the combat
 * speed option. RepresentAction runs the opening and an optional action title, then each phase's
 * roll animation, quick outcome message and log entries, and raises RepresentationOutcomeShown
 * after the depictor shows the result. RepresentEndOfAction logs the post-apply messages, lets the
 * depictor show the end of action, waits, and then raises RepresentationCompleted. The
 * hide-animated-rolls option decides between showing roll animations or showing the title instead,
 * and it picks the inter-phase pause length. The two public entry points each start an independent
 * coroutine on this component.
 */
using Vellezo.Cent.Combat.Actions.Outcome.Consequences;
using Vellezo.Cent.Combat.Actions.Outcome.Depictors;
using Vellezo.Cent.Combat.Actions.Outcome.Output;
using Vellezo.Cent.Combat.Options;
using Vellezo.Cent.Combat.UI.Messages;
using Vellezo.Cent.Combat.Utils;
using System;
using System.Collections;
using UnityEngine;

namespace Vellezo.Cent.Combat.UI.Coordinators
{
    public class DepictionTextCoordinator : MonoBehaviour, IDepictionTextCoordinator
    {
        /// <summary>
        /// These base durations are each scaled through TimeHelper.TimeByCombatSpeed before being
        /// waited on.
        /// </summary>
        [Header("Timing")]
        [SerializeField, Tooltip("Pause at the beginning of an action depiction")]
        private float initialPause;
        [SerializeField, Tooltip("Duration of the action opening, before anything else happens")]
        private float openingDuration;
        [SerializeField, Tooltip("Duration of each roll shown")]
        private float singleRollDuration;
        [SerializeField, Tooltip("Duration of the pause after each roll")]
        private float afterSingleRollPause;
        [SerializeField, Tooltip("Duration of the action title shown when animated rolls are hidden")]
        private float hiddenRollActionTitleDuration;
        [SerializeField, Tooltip("Duration of the pause after the outcome of a phase is shown")]
        private float phaseOutcomePause;
        [SerializeField, Tooltip("Duration of the phase outcome pause when animated rolls are hidden")]
        private float hiddenRollPhaseOutcomePause;
        [SerializeField, Tooltip("Duration of the pause after an action is complete")]
        private float endOfActionPause;

        [Header("Message Producers")]
        [SerializeField]
        private QuickMessageProducer quickMessageProducer;
        [SerializeField]
        private LogMessageQueue logQueue;

        [Header("Options")]
        [SerializeField]
        private PrefCombatOptionsWrapper combatOptionsWrapper = null;

        /// <summary>
        /// Both events are raised with null EventArgs.
        /// </summary>
        public event EventHandler RepresentationOutcomeShown;
        public event EventHandler RepresentationCompleted;

        public void CoordinateActionRepresentation(ActionFullOutput actionOutput, IOutcomeDepictor depictor)
        {
            StartCoroutine(RepresentAction(actionOutput, depictor));
        }

        public void CoordinateEndOfAction(IPostApplyOutput postApplyOutput, IOutcomeDepictor depictor)
        {
            StartCoroutine(RepresentEndOfAction(postApplyOutput, depictor));
        }

        private IEnumerator RepresentAction(ActionFullOutput actionOutput, IOutcomeDepictor depictor)
        {
            yield return new WaitForSeconds(TimeHelper.TimeByCombatSpeed(initialPause, combatOptionsWrapper));
            depictor.DepictHighlighting();

            depictor.ShowOpening(actionOutput.Opening);
            yield return new WaitForSeconds(TimeHelper.TimeByCombatSpeed(openingDuration, combatOptionsWrapper));

            // These stay 0 when rolls are hidden, since no roll message is launched then.
            float rollActualDuration = 0;
            float afterRollActualPause = 0;

            if (combatOptionsWrapper.CombatHideAnimatedRolls.IsEnabled())
            {
                // With rolls hidden, the action title is shown as a neutral quick message instead,
                // unless the opening asks to hide it, in which case no wait is spent.
                if (!actionOutput.Opening.HideQuickMessageTitle)
                {
                    quickMessageProducer.LaunchSimpleMsg(actionOutput.Opening.ActionTitle, Actions.Outcome.Output.Messages.OutcomeMessageType.Neutral);
                    yield return new WaitForSeconds(TimeHelper.TimeByCombatSpeed(hiddenRollActionTitleDuration, combatOptionsWrapper));
                }
            }
            else
            {
                rollActualDuration = TimeHelper.TimeByCombatSpeed(singleRollDuration, combatOptionsWrapper);
                afterRollActualPause = TimeHelper.TimeByCombatSpeed(afterSingleRollPause, combatOptionsWrapper);
            }

            // Skips the pause before the first phase, so three phases get two pauses, one before
            // the second and one before the third. With no phases the loop is skipped and the
            // result is depicted at once.
            bool mustPauseOnLoop = false;

            foreach (var actionPhase in actionOutput.ActionPhases)
            {
                if (mustPauseOnLoop)
                {
                    float actualPause = 0;
                    // The option is read again on each phase, while the roll durations above were
                    // fixed before the loop.
                    if (combatOptionsWrapper.CombatHideAnimatedRolls.IsEnabled())
                    {
                        actualPause = TimeHelper.TimeByCombatSpeed(hiddenRollPhaseOutcomePause, combatOptionsWrapper);
                    }
                    else
                    {
                        actualPause = TimeHelper.TimeByCombatSpeed(phaseOutcomePause, combatOptionsWrapper);
                    }

                    yield return new WaitForSeconds(actualPause);
                }
                else
                {
                    mustPauseOnLoop = true;
                }

                // Phases without a roll skip the animation and only show their quick outcome and
                // log entries.
                if (actionPhase.Roll != null && !combatOptionsWrapper.CombatHideAnimatedRolls.IsEnabled())
                {
                    var rollPhase = actionPhase.Roll;
                    var animationData = new RollMessageAnimationData(rollPhase.Roll.ActiveRoll.Total, rollPhase.Roll.AntagonistRoll.Total, rollActualDuration, afterRollActualPause, depictor);
                    // Yielding on the nested coroutine holds this loop until the roll message
                    // coroutine ends.
                    yield return StartCoroutine(quickMessageProducer.LaunchRollMsg(rollPhase.RollTitle, rollPhase.Roll.Modifier, animationData));
                }

                quickMessageProducer.LaunchSimpleMsg(actionPhase.QuickOutcome, actionPhase.OutcomeType);

                logQueue.FeedLogMessages(actionPhase.LogEntries);
            }

            depictor.DepictResult();
            RepresentationOutcomeShown?.Invoke(this, null);
        }

        private IEnumerator RepresentEndOfAction(IPostApplyOutput postApplyOutput, IOutcomeDepictor depictor)
        {
            logQueue.FeedLogMessages(postApplyOutput.LogMessages);
            // An empty line separates this action's log entries from the next.
            logQueue.FeedEmptyLine();

            depictor.DepictEndOfAction();

            // The completion event waits for the scaled end-of-action pause after the depictor's
            // final step.
            yield return new WaitForSeconds(TimeHelper.TimeByCombatSpeed(endOfActionPause, combatOptionsWrapper));
            RepresentationCompleted?.Invoke(this, null);
        }
        private void OnValidate()
        {
        }
    }
}
