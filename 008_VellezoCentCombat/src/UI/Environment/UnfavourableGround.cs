/*
 * Panel that shows a slope value as text while active, and clears and deactivates itself when
 * hidden.
 */
using UnityEngine;

using Vellezo.Cent.Common.Utils;

using TMPro;

namespace Vellezo.Cent.Combat.UI.Environment
{
    public class UnfavourableGround : MonoBehaviour
    {
        [SerializeField] private TMP_Text txtSlope;

        public void Show(int slope)
        {
            txtSlope.SetText(ReadableValue.NumberToString(slope, false));
            // The text is set before activation so the panel never appears with an old value.
            gameObject.SetActive(true);
        }

        public void Hide()
        {
            txtSlope.SetText(string.Empty);
            gameObject.SetActive(false);
        }

        private void OnValidate()
        {
        }
    }
}
