using UnityEngine;

namespace Vellezo.Cent.Common.UI
{
    /// <summary>
    /// Resets the scale or rotation of an object to its origin before it is disabled
    /// </summary>
    [RequireComponent(typeof(RectTransform))]
    public class DisableResetter : MonoBehaviour
    {
        [SerializeField] private bool resetScale;
        [SerializeField] private bool resetRotation;

        private RectTransform rectTransform;

        private void Awake()
        {
            rectTransform = GetComponent<RectTransform>();
        }

        /// <summary>
        /// Method that will be called when a GameObject is disabled
        /// </summary>
        private void OnDisable()
        {
            // Only the scale and rotation flags chosen in the inspector are reset; position is
            // always left as it is.
            if (resetScale && rectTransform != null)
            {
                rectTransform.localScale = Vector3.one;
            }
            if (resetRotation && rectTransform)
            {
                // Sets the world rotation, not the local one, so a rotated parent still leaves
                // this object facing the world axes.
                rectTransform.rotation = Quaternion.identity;
            }
        }
    }
}
