/*
 * Shows danger or warning icons for the formation leader's craven value. The icons are
 * re-evaluated each time a new value is fed in and each time the loaded leader moves in or out of
 * the first line. The last fed value is kept, so a line change can redraw the icons without a new
 * value. A leader must be loaded first; values fed without one are logged and dropped.
 */
using Vellezo.Cent.Common.UI;
using System;
using UnityEngine;

namespace Vellezo.Cent.Combat.Formation.Engagement.UI
{
    public class CravenWarningDisplay : MonoBehaviour
    {
        [SerializeField]
        private WarningIconsDisplay warningIcons;

        [Space]
        [SerializeField]
        private CravenWarning warningChecker;

        private IFormationLeader currentLeader;

        /// <summary>
        /// The last value accepted by FeedCravenChanged; it starts at 0 and is not updated while no
        /// leader is loaded.
        /// </summary>
        private int lastCravenValue;


        public void Awake()
        {
            warningIcons.DeactivateAll();
            lastCravenValue = 0;
        }

        public void LoadLeader(IFormationLeader leader)
        {
            currentLeader = leader;
            currentLeader.FirstLineChanged += CurrentLeader_FirstLineChanged;
        }

        public void UnloadLeader()
        {
            if (currentLeader == null)
            {
                return;
            }

            currentLeader.FirstLineChanged -= CurrentLeader_FirstLineChanged;
            currentLeader = null;
        }

        public void FeedCravenChanged(int newValue)
        {
            if (currentLeader == null)
            {
                Debug.LogWarning("Formation leader is absent from warning display");
                return;
            }

            RefreshWarnings(newValue);
            lastCravenValue = newValue;
        }

        /// <summary>
        /// Entering the first line clears every icon; leaving it re-checks the last value against
        /// the new position.
        /// </summary>
        private void CurrentLeader_FirstLineChanged(object sender, EventArgs e)
        {
            if (currentLeader.IsFirstLine)
            {
                warningIcons.DeactivateAll();
            }
            else
            {
                RefreshWarnings(lastCravenValue);
            }
        }

        /// <summary>
        /// Danger takes precedence: when it holds, the warning icon is forced off and the warning
        /// check is skipped, so at most one of the two icons is lit.
        /// </summary>
        private void RefreshWarnings(int cravenValue)
        {
            var isDanger = warningChecker.IsDanger(currentLeader.IsFirstLine, cravenValue);

            warningIcons.SetDanger(isDanger);

            if (isDanger)
            {
                warningIcons.SetWarning(false);
            }
            else
            {
                var isWarning = warningChecker.IsWarning(currentLeader.IsFirstLine, cravenValue);

                warningIcons.SetWarning(isWarning);
            }
        }


        private void OnValidate()
        {
            
        }
    }
}
