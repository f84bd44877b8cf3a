/*
 * Turns the engagement view's initiative-seizing event into a tutorial request, raised only while
 * the engagement tutorial option is enabled.
 */
using System;
using Vellezo.Cent.Combat.Formation.Engagement.UI;
using Vellezo.Cent.Combat.Formation.Options;
using Vellezo.Cent.Common.Tutorial;
using UnityEngine;

namespace Vellezo.Cent.Combat.Formation.UI.Tutorial
{
    public class TutorialTriggerEngagement : MonoBehaviour, ITutorialTrigger
    {
        [SerializeField] private EngagementView view;
        [SerializeField] private PrefBattleOptionsWrapper battleOptions = default;

        public event EventHandler TutorialRequested;

        /// <summary>
        /// Subscribes once in Awake, so the view must already be assigned in the inspector when the
        /// component wakes.
        /// </summary>
        void Awake()
        {
            view.InitiativeSeizingArranged += View_InitiativeSeizingArranged;
        }

        private void View_InitiativeSeizingArranged(object sender, EventArgs e)
        {
            if (battleOptions.TutorialEngagementOption.IsEnabled())
            {
                // Raised with null event args, so listeners must not read them.
                TutorialRequested?.Invoke(this, null);
            }
        }

        private void OnValidate()
        {

        }
    }
}
