using UnityEngine;
using TMPro;
using Vellezo.Cent.Common.General; //SharedColor

namespace Vellezo.Cent.Common.UI
{
    /// <summary>
    /// Behavior that set the color of a text object from a SharedColor
    /// </summary>
    public class TextColorSetter : MonoBehaviour
    {
        [SerializeField]
        private TMP_Text text;
        [SerializeField]
        private SharedColor color;

        /// <summary>
        /// Color is applied once in Awake; later changes to the SharedColor do not reach the text.
        /// </summary>
        private void Awake()
        {
            text.color = color.Color;
        }

        #region Editor Functions

        private void OnValidate()
        {
            this.CheckNull(text, color);
        }

        #endregion

    }
}
