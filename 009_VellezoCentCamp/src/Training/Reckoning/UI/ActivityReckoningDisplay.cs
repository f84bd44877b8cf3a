/*
 * Animates the reckoning of one activity. The score bar is first set instantly to the score
 * reached. Then two coroutines run at once: one moves the score to its reset value and one depicts
 * the opinion change. Each depiction reports completion separately, and when both have finished,
 * ReckoningDepictionCompleted is raised for the owning view.
 */
using System;
using Vellezo.Cent.Common.General;
using Vellezo.Cent.Common.UI;
using UnityEngine;

namespace Vellezo.Cent.Camp.Training.Reckoning.UI
{
    // For either Administration or Duties
    public class ActivityReckoningDisplay : MonoBehaviour
    {
        [SerializeField]
        DepictedProgressWholeScore activityScoreDepiction;

        [SerializeField]
        DepictedProgressionText consequenceDepiction;

        bool depictionsAlreadyLaunched;
        bool scoreDepicted;
        bool consequenceDepicted;

        public event EventHandler ReckoningDepictionCompleted;

        public void InitScoreRange(MinMaxInt scoreRange)
        {
            activityScoreDepiction.InitInterval(scoreRange.Min, scoreRange.Max);
        }

        public void SetActivityScore(int score)
        {
            activityScoreDepiction.InstantSetValue(score);
        }

        public void Reckoning(int consequenceValue, int resetScoreTo)
        {
            // A second call cannot restart the coroutines; it only logs a warning.
            if (depictionsAlreadyLaunched)
            {
                Debug.LogWarning("The reckoning for this Activity has already been represented.");
                return;
            }
            depictionsAlreadyLaunched = true;
            // Both coroutines run on this component, so deactivating or destroying its game object
            // stops them.
            StartCoroutine(activityScoreDepiction.DepictCurrentValue(resetScoreTo));
            StartCoroutine(consequenceDepiction.DepictCurrentValue(consequenceValue));
        }

        void Awake()
        {
            activityScoreDepiction.DepictionCompleted += ActivityScoreDepiction_DepictionCompleted;
            consequenceDepiction.DepictionCompleted += ConsequenceDepiction_DepictionCompleted;
        }

        void ActivityScoreDepiction_DepictionCompleted(object sender, EventArgs e)
        {
            scoreDepicted = true;
            CheckDepictionsCompleted();
        }

        void ConsequenceDepiction_DepictionCompleted(object sender, EventArgs e)
        {
            consequenceDepicted = true;
            CheckDepictionsCompleted();
        }

        void CheckDepictionsCompleted()
        {
            // Completion order does not matter; the event fires when the second of the two
            // arrives.
            if (scoreDepicted && consequenceDepicted)
            {
                ReckoningDepictionCompleted?.Invoke(this, null);
            }
        }

        void OnValidate()
        {
        }
    }
}
