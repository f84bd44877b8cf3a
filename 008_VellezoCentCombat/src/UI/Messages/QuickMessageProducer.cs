/*
 * Creates combat messages under this transform: simple ones are configured and left, and roll ones
 * are configured and then animated.
 */
using System.Collections;

using UnityEngine;

using Vellezo.Cent.Combat.Actions.Outcome.Output.Messages;

namespace Vellezo.Cent.Combat.UI.Messages
{
    public class QuickMessageProducer : MonoBehaviour
    {
        [Header("Message prefabs")]
        [SerializeField] private QuickRollMessage quickRollPrefab;
        [SerializeField] private QuickSimpleMessage quickSimplePrefab;

        [Header("Roll animation")]
        [SerializeField] private CombatRollAnimation rollAnimation;

        public void LaunchSimpleMsg(string message, OutcomeMessageType outcomeType)
        {
            QuickSimpleMessage msg = Instantiate(quickSimplePrefab, transform);
            msg.SetSimpleMsg(message, outcomeType);
        }

        public IEnumerator LaunchRollMsg(string title, int modifier, RollMessageAnimationData rollAnimationData)
        {
            QuickRollMessage msg = Instantiate(quickRollPrefab, transform);
            msg.SetTitle(title);
            // The modifier must be set before the animation, because the active-roll total is
            // computed from it when the rolling ends.
            msg.SetModifier(modifier);

            // A caller that yields on this coroutine resumes only after both rolls and their
            // pauses are done.
            yield return StartCoroutine(rollAnimation.AnimateRoll(msg,
                rollAnimationData));
        }

        private void OnValidate()
        {
        }
    }
}
