/*
 * Passes the current round number and the cohort engagement label to two animated text containers;
 * no state of its own is kept.
 */
using Vellezo.Cent.Common.UI;
using UnityEngine;

namespace Vellezo.Cent.Combat.Formation.Engagement.UI
{
    public class EngagementRoundDisplay : MonoBehaviour
    {
        [SerializeField]
        private AnimatedTextContainer roundCounter;

        [SerializeField]
        private AnimatedTextContainer cohortEngagement;

        public void ChangeRound(int newRound)
        {
            roundCounter.ChangeText(newRound);
        }

        public void ChangeCohortEngagement(string newEngagement)
        {
            cohortEngagement.ChangeText(newEngagement);
        }


        private void OnValidate()
        {
            
        }
    }
}
