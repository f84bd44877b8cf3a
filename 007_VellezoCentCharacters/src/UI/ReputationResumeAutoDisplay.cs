/*
 * Drives six levelable displays for a character's reputation panel: four traits and two opinions.
 * LoadAll fills every display, LoadValorOnly fills valor and hides the rest, and UnloadAll hides
 * everything including the panel. Each display is unloaded before it is loaded again or hidden, so
 * switching characters leaves no earlier wrapper loaded on a display.
 */
using Vellezo.Cent.Characters.Opinions;
using Vellezo.Cent.Characters.Traits;
using Vellezo.Cent.Levelable;
using Vellezo.Cent.Levelable.UI;
using UnityEngine;

namespace Vellezo.Cent.Characters.UI {
	/// <summary>
	/// Automates the display of a character's reputation summary for the reputation summary panel, given a traitset and an opinion set as inputs.
	/// </summary>
	public class ReputationResumeAutoDisplay : MonoBehaviour {

		[SerializeField]
		private LevelableWrapperDisplay displayValor;
		
		[SerializeField]
		private LevelableWrapperDisplay displayHumanitas;
		
		[SerializeField]
		private LevelableWrapperDisplay displayIntegrity;
		
		[SerializeField]
		private LevelableWrapperDisplay displayReligion;
		
		[SerializeField]
		private LevelableWrapperDisplay displayOpinionCaesar;
		
		[SerializeField]
		private LevelableWrapperDisplay displayOpinionTroop;
		
		
		public void LoadAll(TraitSet traits, OpinionSet opinions) {
			// The panel is activated before its displays load, so they are active in the hierarchy
			// when loaded.
			gameObject.SetActive(true);
			DisplayLevelable(traits.Valor, displayValor);
			DisplayLevelable(traits.Humanitas, displayHumanitas);
			DisplayLevelable(traits.Integrity, displayIntegrity);
			DisplayLevelable(traits.Religion, displayReligion);
			DisplayLevelable(opinions.Caesar, displayOpinionCaesar);
			DisplayLevelable(opinions.Troop, displayOpinionTroop);
		}


		public void LoadValorOnly(ILevelableWrapper valor) {
			gameObject.SetActive(true);
			DisplayLevelable(valor, displayValor);
			DeactivateDisplay(displayHumanitas);
			DeactivateDisplay(displayIntegrity);
			DeactivateDisplay(displayReligion);
			DeactivateDisplay(displayOpinionCaesar);
			DeactivateDisplay(displayOpinionTroop);
		}


		public void UnloadAll() {
			DeactivateDisplay(displayValor);
			DeactivateDisplay(displayHumanitas);
			DeactivateDisplay(displayIntegrity);
			DeactivateDisplay(displayReligion);
			DeactivateDisplay(displayOpinionCaesar);
			DeactivateDisplay(displayOpinionTroop);
			// The panel itself is hidden only after every display has been unloaded.
			gameObject.SetActive(false);
		}

		
		private void DisplayLevelable(ILevelableWrapper levelableWrapper, LevelableWrapperDisplay display) {
			// Unloading first drops any wrapper left from a previous call before the new one is
			// loaded.
			display.UnloadLevelableWrapper();
			display.gameObject.SetActive(true);
			display.LoadLevelableWrapper(levelableWrapper);
		}

		
		/// <summary>
		/// Used for every display that should end up both empty and hidden.
		/// </summary>
		private void DeactivateDisplay(LevelableWrapperDisplay display) {
			display.UnloadLevelableWrapper();
			display.gameObject.SetActive(false);
		}

		
		private void OnValidate() {
		}

	}
}
