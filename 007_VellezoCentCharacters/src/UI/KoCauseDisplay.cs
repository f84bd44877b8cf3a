/*
 * Shows the printed cause of a character's KO, or hides the whole panel when the cause has no
 * identifier.
 */
using Vellezo.Cent.Characters.NonAbilities.Info;
using TMPro;
using UnityEngine;

namespace Vellezo.Cent.Characters.UI {
    public class KoCauseDisplay : MonoBehaviour {
	    [SerializeField]
	    private TMP_Text txtCause;

	    [SerializeField] 
	    [Tooltip("The whole panel displaying the KO cause")]
	    private Transform pnlKoCauseDisplay;
	    

        public void DisplayCause(IHealthLossCause koCause) {
	        // With a null or empty identifier the panel is hidden and the text is not updated. The
	        // other path only sets the text and leaves the panel's active state as it was.
	        if (string.IsNullOrEmpty(koCause.CauseIdentifier)) {
	            pnlKoCauseDisplay.gameObject.SetActive(false);
	            return;
	        }
	        txtCause.SetText(HealthLossCausePrinter.GetText(koCause));
        }

        
        private void OnValidate() {
        }
    }
}
