using UnityEngine;
using UnityEngine.UI; //image
using Vellezo.Cent.Common.Requirements; //RequirementOutcomeImaging
using Vellezo.Cent.Common.Utils; //readablevalue

namespace Vellezo.Cent.Common.UI
{
    /// <summary>
    /// Shows a pair of a requirement name and its value and it whether it is satisfied
    /// </summary>
    public class TextPairRequirement : MonoBehaviour
    {
        [SerializeField]
        private TextPair textPair;
        [SerializeField, Tooltip("This image is changed based on whether the requirement is satisfied or not")]
        private Image requirementFulfillment;
        [SerializeField]
        private RequirementOutcomeImaging requirementOutcomeSprites;

        /// <summary>
        /// Sets the requirement infos
        /// </summary>
        /// <param name="pairName">The requirement name</param>
        /// <param name="pairValue">The number used by the requirement</param>
        /// <param name="isSatisfied">A flag to show whether the infos are noting that the requirement is satisfied</param>
        public void SetValue(string pairName, int pairValue, bool isSatisfied)
        {
            // Formats without a plus sign, then delegates so both overloads set text and icon the
            // same way.
            SetValue(pairName, ReadableValue.NumberToString(pairValue), isSatisfied);
        }
        /// <summary>
        /// Sets the requirement infos
        /// </summary>
        /// <param name="pairName">The requirement name</param>
        /// <param name="pairValue">The number used by the requirement</param>
        /// <param name="isSatisfied">A flag to show whether the infos are noting that the requirement is satisfied</param>
        public void SetValue(string pairName, string pairValue, bool isSatisfied)
        {
            textPair.SetContent(pairName, pairValue);
            // The sprite is swapped on every call, so the icon always matches the last isSatisfied
            // passed.
            requirementFulfillment.sprite = isSatisfied ? requirementOutcomeSprites.Satisfied : requirementOutcomeSprites.Unsatisfied;
        }

        #region Editor Functions

        private void OnValidate()
        {
            this.CheckNull(textPair, requirementFulfillment, requirementOutcomeSprites);
        }

        #endregion
    }
}
