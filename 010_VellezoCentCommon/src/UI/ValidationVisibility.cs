using UnityEngine;
using Vellezo.Cent.Common.General;

namespace Vellezo.Cent.Common.UI
{
    /// <summary>
    /// Base behavior to show a feedback about a validation when it is negative
    /// </summary>
    public abstract class ValidationVisibility : MonoBehaviour
    {
        /// <summary>
        /// Method used to show a feedback
        /// </summary>
        /// <param name="isVisible">Flag that determines whether to show or not a feedback</param>
        public abstract void SetVisibility(bool isVisible);
    }
}
