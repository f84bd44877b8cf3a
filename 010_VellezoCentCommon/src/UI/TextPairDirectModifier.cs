using UnityEngine;
using Vellezo.Cent.Common.Utils; //ReadableValue

namespace Vellezo.Cent.Common.UI
{
    /// <summary>
    /// Behavior that specializes TextPair to display a modifier for another value
    /// </summary>
    public class TextPairDirectModifier : MonoBehaviour
    {
        [SerializeField]
        private TextPair textPair;

        /// <summary>
        /// Shows informations about a cumulative modifier for another value
        /// </summary>
        /// <param name="name">The name of the value modified</param>
        /// <param name="value">The value of the modifier</param>
        public void ShowModifier(string name, int value)
        {
            // The true flag asks ReadableValue to prepend a plus, marking the number as a
            // cumulative modifier.
            textPair.SetContent(name, ReadableValue.NumberToString(value, true));
        }

        #region Editor Functions

        private void OnValidate()
        {
            this.CheckNull(textPair);
        }

        #endregion

    }
}
