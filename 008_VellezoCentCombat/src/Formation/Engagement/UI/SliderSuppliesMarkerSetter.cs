/*
 * Places one marker on the supplies slider at the point where supplies become sufficient, using
 * the foraging targets, once in Awake.
 */
using Vellezo.Cent.CharacterSuperstructure.Foraging;
using UnityEngine;
using UnityEngine.UI;

namespace Vellezo.Cent.Combat.Formation.Engagement.UI
{
    public class SliderSuppliesMarkerSetter : MonoBehaviour
    {
        [SerializeField] private Image markerPrefab = default;
        [SerializeField] private Transform markerContainer = default;
        [Space]
        [SerializeField] private ForagingConfiguration settings = default;

        private void Awake()
        {
            Image marker = Instantiate(markerPrefab, markerContainer);
            // Fraction along the width, e.g. sufficient 30 of max 120 gives 0.25. Both horizontal
            // anchors get this value, pinning the marker there.
            float position = (float)settings.TargetSufficient / (float)settings.TargetMax;
            marker.rectTransform.anchorMin = new Vector2(position, marker.rectTransform.anchorMin.y);
            marker.rectTransform.anchorMax = new Vector2(position, marker.rectTransform.anchorMax.y);
        }

        private void OnValidate()
        {

        }
    }
}
