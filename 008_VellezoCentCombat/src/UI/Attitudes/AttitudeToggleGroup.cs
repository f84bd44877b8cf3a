/*
 * Holds the attitude toggles and re-raises any toggle's activation as AttitudePicked. It also
 * controls which toggles are interactable, which one is on, a label about the cost of changing
 * attitude, a preliminary-fastest panel and its own fade. Show activates the object before fading
 * in, while Hide only starts the fade and leaves deactivation to the fader's Hidden event.
 */
using Vellezo.Cent.Combat.Attitudes;
using Vellezo.Cent.Common.UI.Fading;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Vellezo.Cent.Combat.UI.Attitudes
{
    /// <summary>
    /// Contains several toggles to select Attitudes, of which only one may be selected as a current attitude at any given moment
    /// </summary>
    public class AttitudeToggleGroup : MonoBehaviour, IAttitudeChoiceContainer
    {
        [SerializeField]
        private List<AttitudeToggle> attitudesAvailable = null;
        [SerializeField]
        private AttitudeChangedCostDescription attitudeChangedCostLabel = null;
        [SerializeField]
        private RectTransform pnlPreliminaryFastest = null;

        [Space(10), SerializeField]
        private PlainFader fader = null;

        public event EventHandler<IAttitude> AttitudePicked;

        /// <summary>
        /// Block the buttons of the forbidden attitudes
        /// </summary>
        public void BlockAttitudes(IEnumerable<IAttitude> attitudesToBlock)
        {
            // Toggles whose attitude is not in the list keep their current interactable state, and
            // an empty list blocks nothing. The list is scanned once per toggle, matching by
            // attitude id.
            foreach (var attitudeToggle in attitudesAvailable)
            {
                if (attitudesToBlock.Any(attToBlock => attitudeToggle.IsSameAttitude(attToBlock)))
                {
                    attitudeToggle.SetInteractable(false);
                }
            }
        }

        /// <summary>
        /// Reset the buttons status.
        /// </summary>
        public void UnblockAttitudes()
        {
            // Makes every toggle interactable again, whatever BlockAttitudes blocked.
            foreach (var attitudeToggle in attitudesAvailable)
            {
                attitudeToggle.SetInteractable(true);
            }
        }
        /// <summary>
        /// Set the current attitude to the specified value.
        /// </summary>
        public void SetCurrentAttitudeOn(IAttitude currentAttitude)
        {
            // Only matching toggles are turned on; others are not turned off here. If the match
            // was off, turning it on raises AttitudePicked through the toggle's change handler.
            foreach (var attitudeToggle in attitudesAvailable)
            {
                if (attitudeToggle.IsSameAttitude(currentAttitude))
                {
                    attitudeToggle.SetOn(true);
                }
            }
        }

        public void Show()
        {
            // Activated first because Unity cannot run the fade coroutine on an inactive
            // GameObject.
            gameObject.SetActive(true);
            StartCoroutine(fader.Show());
        }
        public void Hide()
        {
            // The object stays active until the fader reports Hidden.
            StartCoroutine(fader.Hide());
        }

        public void InstantHide()
        {
            fader.InstantHide();
        }
        public void ResetChangedAfterFirstAction()
        {
            SetChangedAfterFirstAction(false);
        }
        public void SetChangedAfterFirstAction(bool hasChanged)
        {
            attitudeChangedCostLabel.SetVisibility(hasChanged);
        }

        public void SetPreliminaryFastestVisibility(bool preliminaryFastest)
        {
            // Showing always activates the panel, while hiding deactivates it only if it is active
            // itself; either way the panel ends up inactive.
            if (preliminaryFastest)
            {
                pnlPreliminaryFastest.gameObject.SetActive(true);
            }
            else
            {
                if (pnlPreliminaryFastest.gameObject.activeSelf)
                {
                    pnlPreliminaryFastest.gameObject.SetActive(false);
                }
            }
        }

        private void Awake()
        {
            // Each toggle in the list is subscribed once here; toggles added to the list later are
            // not.
            attitudesAvailable.ForEach(a => a.ActivatingAttitude += AttitudeToggle_ActivatingAttitude);

            fader.Hidden += Fader_Hidden;
        }

        private void Fader_Hidden(object sender, EventArgs e)
        {
            gameObject.SetActive(false);
        }
        private void AttitudeToggle_ActivatingAttitude(object sender, IAttitude attitude)
        {
            // The originating toggle, not the group, is passed on as sender.
            AttitudePicked?.Invoke(sender, attitude);
        }
        private void OnValidate()
        {
        }
    }
}
