/*
 * Shows the current round number with a Launch animation whenever the round changes, and passes a
 * completion callback to the animator's AnimationEndCall behaviour. SetPreliminaryRound shows
 * localized opening text instead of a number.
 */
using System;

using UnityEngine;

using Vellezo.Cent.Common.Animation;
using Vellezo.Cent.Localization;
using Vellezo.Cent.Common.Utils;

using TMPro;

namespace Vellezo.Cent.Combat.UI.Round
{
    [RequireComponent(typeof(Animator))]
    public class CurrentRoundContainer : MonoBehaviour
    {
        [SerializeField] private TMP_Text txtCurrent;
        [SerializeField] private LocalizableText openingRound;

        private Animator animator;

        private int currentRound;

        private AnimationEndCall animationEndHandler;

        private int launchHash = Animator.StringToHash("Launch");

        public void SetPreliminaryRound()
        {
            txtCurrent.text = openingRound.GetLocalizedText();
        }

        public void SetCurrentRound(int round, Action roundChangedCallback)
        {
            // currentRound starts at 0, so a first call with round 1 animates. A repeated call
            // with the same round runs the callback at once without animation.
            if (currentRound != round)
            {
                animationEndHandler.Callback = roundChangedCallback;

                currentRound = round;
                animator.SetTrigger(launchHash);
            }
            else
            {
                roundChangedCallback();
            }
        }

        private void Awake()
        {
            animator = GetComponent<Animator>();
            animationEndHandler = animator.GetBehaviour<AnimationEndCall>();
        }

        /// <summary>
        /// Reads currentRound, which SetCurrentRound updates before triggering the animation.
        /// </summary>
        private void RefreshTextToCurrent()
        {
            txtCurrent.text = ReadableValue.NumberToString(currentRound, false);
        }

        private void OnValidate()
        {
        }
    }
}
