/*
 * Shows the cooldown number only when there is a reserve and the cooldown is positive. Otherwise
 * it hides the whole canvas group.
 */
using TMPro;
using UnityEngine;
using Vellezo.Cent.Common.Utils;
using Vellezo.Cent.Common.UI;

namespace Vellezo.Cent.CharacterSuperstructure.UI.Creation.Century.People {
    public class ReplenishDisplay : MonoBehaviour {
		#region Inspector fields
		
		[SerializeField] private CanvasGroup cgVisibility;
		[SerializeField] private TMP_Text txtCooldown;
		#endregion
		#region Methods
		
		#region Public methods
		
		public void SetCooldown(int cooldown, bool hasReserve) {
			// Cooldown 0, a negative value or no reserve hides the group and leaves the old text
			// in place. Cooldown 3 with a reserve shows "3".
			if (hasReserve && cooldown > 0) {
				txtCooldown.SetText(ReadableValue.NumberToString(cooldown));
				
				CanvasGroupManipulator.Show(cgVisibility);
			} else {
				CanvasGroupManipulator.Hide(cgVisibility);
			}
		}

		#endregion
	
		#endregion
		
		#region Unity methods
		
		// OnValidate is called in editor typing, no matter if the game is running or not
		private void OnValidate() {
		}
		
		#endregion
	}
}
