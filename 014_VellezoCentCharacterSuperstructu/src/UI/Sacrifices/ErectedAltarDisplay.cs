using TMPro;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.UI.Sacrifices
{
    /// <summary>
    ///     Represents a single previously built Altar.
    /// </summary>
    public class ErectedAltarDisplay : MonoBehaviour
    {
        [SerializeField]
        private TMP_Text txtDeityPrefab;

        /// <summary>
        ///     Adds a divinity to the display.
        /// </summary>
        /// <param name="deityName">The name of the divinity.</param>
        public void AddDeity(string deityName)
        {
            // Every call instantiates a new text, so names accumulate and are never cleared.
            TMP_Text display = Instantiate(this.txtDeityPrefab, transform);
            display.SetText(deityName);
        }

        private void OnValidate()
        {

        }
    }
}
