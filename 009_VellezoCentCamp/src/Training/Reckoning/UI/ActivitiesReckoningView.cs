/*
 * Shows both reckonings side by side and lets the player close only after both have finished
 * animating. Awake sets the score ranges and hooks the displays' completion events. The
 * DisplayReckoning calls place each score and start its animation. Clicking close raises
 * DestroyRequested rather than closing directly. Closed is raised only when Destroy runs, just
 * before the game object is removed.
 */
using System;
using Vellezo.Cent.Common.UI.Fading;
using UnityEngine;
using UnityEngine.UI;

namespace Vellezo.Cent.Camp.Training.Reckoning.UI
{
    public class ActivitiesReckoningView : MonoBehaviour, IFadeoutDestroyable, IActivitiesReckoningView
    {
        [SerializeField]
        Button btnClose;

        [SerializeField]
        ActivityReckoningDisplay administrationDisplay;

        [SerializeField]
        ActivityReckoningDisplay dutiesDisplay;

        [SerializeField, Header("Settings")]
        ChoresConfiguration choresSettings;

        bool administrationDepicted;
        bool dutiesDepicted;

        public event EventHandler DestroyRequested;
        public event EventHandler Closed;

        public void DisplayReckoningAdministration(ActivityReckoning administrationReckoning)
        {
            administrationDisplay.SetActivityScore(administrationReckoning.ScoreReached);
            // The score must be set first, so the animation starts from the reached score and
            // moves toward the reset value.
            administrationDisplay.Reckoning(administrationReckoning.OpinionChange, administrationReckoning.ScoreResetTo);
        }

        public void DisplayReckoningDuties(ActivityReckoning dutiesReckoning)
        {
            dutiesDisplay.SetActivityScore(dutiesReckoning.ScoreReached);
            dutiesDisplay.Reckoning(dutiesReckoning.OpinionChange, dutiesReckoning.ScoreResetTo);
        }

        public void Destroy()
        {
            Closed?.Invoke(this, null);
            Destroy(gameObject);
        }

        void Awake()
        {
            // The ranges and subscriptions are set here so they exist before the display calls
            // start any depiction.
            administrationDisplay.InitScoreRange(choresSettings.Range);
            dutiesDisplay.InitScoreRange(choresSettings.Range);
            administrationDisplay.ReckoningDepictionCompleted += AdministrationDisplay_ReckoningDepictionCompleted;
            dutiesDisplay.ReckoningDepictionCompleted += DutiesDisplay_ReckoningDepictionCompleted;

            btnClose.onClick.AddListener(Close);
            // Starts disabled so the window cannot be closed mid-animation.
            btnClose.interactable = false;
        }

        void AdministrationDisplay_ReckoningDepictionCompleted(object sender, EventArgs e)
        {
            administrationDepicted = true;
            CheckDepictionComplete();
        }

        void DutiesDisplay_ReckoningDepictionCompleted(object sender, EventArgs e)
        {
            dutiesDepicted = true;
            CheckDepictionComplete();
        }

        void Close()
        {
            DestroyRequested?.Invoke(this, null);
        }

        void CheckDepictionComplete()
        {
            // Each flag is set once and never cleared, so the button stays enabled once both
            // displays have reported.
            btnClose.interactable = administrationDepicted && dutiesDepicted;
        }

        void OnValidate()
        {
        }
    }
}
