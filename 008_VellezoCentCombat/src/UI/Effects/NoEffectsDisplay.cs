/*
 * Switches between the effect icon container and a no-effects text based on how many effects are
 * shown.
 */
using TMPro;
using UnityEngine;

namespace Vellezo.Cent.Combat.UI.Effects
{
    public class NoEffectsDisplay : MonoBehaviour
    {
        [SerializeField, Tooltip("Container where the effect icons will be shown")]
        private Transform effectsContainer;
        [SerializeField]
        private TMP_Text txtNoEffects;

        public void RefreshNoEffects(int effectsShown)
        {
            // Any count above 0 shows the container and hides the text, while 0 or a negative
            // count does the reverse.
            bool anyEffect = effectsShown > 0;
            effectsContainer.gameObject.SetActive(anyEffect);
            txtNoEffects.gameObject.SetActive(!anyEffect);
        }

        private void OnValidate()
        {
        }
    }
}
