/*
 * Shows on a slider how many engagements are left and reveals a warning during the last one.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Vellezo.Cent.Combat.Formation.Engagement.UI
{
    public class EngagementRemainingDisplay : MonoBehaviour
    {
        [SerializeField]
        private Slider sldRemainingEngagement;

        [SerializeField, Tooltip("The element that contains the warning that the last Engagement is running")]
        private RectTransform lastEngagementWarning;

        /// <summary>
        /// The value counts down as currentCount rises: with 5 engagements, count 1 gives 5 and
        /// count 5 gives 1, which turns the warning on. maxValue is set before value, so the new
        /// value is not clamped to an old maximum.
        /// </summary>
        public void SetCurrentEngagement(int currentCount, int maxEngagements)
        {
            sldRemainingEngagement.maxValue = maxEngagements;
            sldRemainingEngagement.value = maxEngagements - currentCount + 1;
            lastEngagementWarning.gameObject.SetActive(sldRemainingEngagement.value == 1);
        }

        /// <summary>
        /// The Slider clamps its value to this minimum, so a count above the maximum still shows 1
        /// and the warning.
        /// </summary>
        private void Awake()
        {
            sldRemainingEngagement.minValue = 1;
        }


        private void OnValidate()
        {
            
        }
    }
}
