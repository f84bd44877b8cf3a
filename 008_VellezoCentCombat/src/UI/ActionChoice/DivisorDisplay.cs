/*
 * Shows or hides one stance-loss divisor icon by activating its GameObject.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Vellezo.Cent.Combat.UI.ActionChoice {
    public class DivisorDisplay : MonoBehaviour {
        [SerializeField] Image divisorIcon;
        
        public void SetActiveStatus(bool active) {
            divisorIcon.gameObject.SetActive(active);
        }

        void OnValidate() {}
    }
}
