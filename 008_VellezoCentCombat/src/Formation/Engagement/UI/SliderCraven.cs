/*
 * Drives the Craven bar. In Awake it sets up the double slider over the configured value range and
 * places one marker per Craven tier. UpdateValue then moves the slider, and ShowPenaltyWarning
 * shows a localized popup.
 */
using Vellezo.Cent.Characters.UI;
using Vellezo.Cent.Common.UI;
using Vellezo.Cent.Localization;
using UnityEngine;
using UnityEngine.UI;

namespace Vellezo.Cent.Combat.Formation.Engagement.UI
{
    public class SliderCraven : MonoBehaviour
    {
        [SerializeField] 
        [Tooltip("The main slider used for positive Craven values")]
        private SliderDouble doubleSldCraven = default;
        [SerializeField] private Image markerPrefab = default;
        [SerializeField] private Transform markerContainer = default;
        [SerializeField] private StatVariationPopupProducer penaltyPopupProducer = default;
        [SerializeField] private LocalizableText penaltyPopupMessage = default;
        [Space(10)]
        [SerializeField] private CravenConfiguration settings = default;

        private void Awake()
        {
            // The slider range comes from the same CravenConfiguration that defines the tier
            // thresholds used for the markers below.
            doubleSldCraven.Init(settings.ValueRange.Min, settings.ValueRange.Max, true);

            foreach (CravenTier t in settings.Tiers)
            {
                Image marker = Instantiate(markerPrefab, markerContainer);
                // Markers are measured down from the top and use only the range maximum: with a
                // maximum of 100, a threshold of 25 sits at 0.75 of the height.
                float position = 1.0f - ((float)t.Threshold / (float)settings.ValueRange.Max);
                // Setting both vertical anchors to the same value pins the marker to that height
                // and leaves its horizontal anchors as they were.
                marker.rectTransform.anchorMin = new Vector2(marker.rectTransform.anchorMin.x, position);
                marker.rectTransform.anchorMax = new Vector2(marker.rectTransform.anchorMax.x, position);
            }
        }

        public void UpdateValue(int cravenValue)
        {
            RefreshSlider(cravenValue);
        }

        private void RefreshSlider(int value)
        {
            doubleSldCraven.SetValue(value);
        }

        public void ShowPenaltyWarning()
        {
            penaltyPopupProducer.ProducePopup(penaltyPopupMessage.GetLocalizedText());
        }

        private void OnValidate()
        {

        }
    }
}
