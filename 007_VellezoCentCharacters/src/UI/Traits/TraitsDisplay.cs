/*
 * Pushes each of a trait set's four trait levels into its own LevelDisplay, so each display also
 * shows that trait's XP progression.
 */
using Vellezo.Cent.Characters.Traits;
using UnityEngine;

namespace Vellezo.Cent.Characters.UI.Traits {
	/// <summary>
	/// Displays the levels of a character's traits.
	/// </summary>
	public class TraitsDisplay : MonoBehaviour {

		[SerializeField]
		private LevelDisplay valorDisplay;

		[SerializeField]
		private LevelDisplay humanitasDisplay;

		[SerializeField]
		private LevelDisplay integrityDisplay;
		
		[SerializeField] 
		private LevelDisplay religionDisplay;


		/// <summary>
		/// Each call refreshes all four displays; the trait set is dereferenced directly, so it
		/// must not be null.
		/// </summary>
		public void Display(TraitSet traits) {
			valorDisplay.DisplayLevel(traits.Valor);
			humanitasDisplay.DisplayLevel(traits.Humanitas);
			integrityDisplay.DisplayLevel(traits.Integrity);
			religionDisplay.DisplayLevel(traits.Religion);
		}


		private void OnValidate() {
		}

	}
}
