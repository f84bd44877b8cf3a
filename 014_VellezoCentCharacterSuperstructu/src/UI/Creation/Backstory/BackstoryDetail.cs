/*
 * Fills a backstory detail panel from a BackstoryForDisplay. It sets the title and description,
 * adds one instantiated row per requirement and per modifier, sets two optional extra-description
 * texts, and shows an overlay when the requirements are not met. DisplayBackstory can be called
 * again for another backstory, because it empties both row containers before adding new rows.
 */
using TMPro;
using UnityEngine;
using Vellezo.Cent.Common.UnityExtentions;
using Vellezo.Cent.Common.UI;
using Vellezo.Cent.CharacterSuperstructure.Creation;
using Vellezo.Cent.CharacterSuperstructure.Creation.Backstory;

namespace Vellezo.Cent.CharacterSuperstructure.UI.Creation.Backstory {
    public class BackstoryDetail : MonoBehaviour {
		#region Inspector fields
		
		[SerializeField] private TMP_Text txtTitle;
		[SerializeField] private TMP_Text txtDescription;
		
		[SerializeField] private TMP_Text txtExtraDescriptionRequirements;
		[SerializeField] private TMP_Text txtExtraDescriptionModifiers;
		[SerializeField] private CanvasGroup cgRequirementsNotMet;
		
		[SerializeField] private ContainerTransform requirementsContainer;
		[SerializeField] private ContainerTransform modifiersContainer;
		[SerializeField] private TextPairRequirement requirementPrefab;
		[SerializeField] private TextPairDirectModifier modifierPrefab;
		#endregion
		#region Methods

		public void DisplayBackstory(BackstoryForDisplay backstory) {
			txtTitle.text = backstory.Name;
			txtDescription.text = backstory.Description;

			// Clearing both containers first stops rows from a previously displayed backstory from
			// piling up under the new one.
			requirementsContainer.ClearContainer();
			modifiersContainer.ClearContainer();
			
			foreach (RequirementForDisplay rq in backstory.Requirements) {
				TextPairRequirement tr = Instantiate(requirementPrefab, requirementsContainer.Transform);
				// Each row gets its own satisfied flag, so single unmet requirements can be
				// marked. The backstory-wide flag only drives the overlay below.
				tr.SetValue(rq.Name, rq.Value, rq.IsSatisfied);
			}
			
			foreach (ModifierForDisplay md in backstory.Modifiers) {
				TextPairDirectModifier pmd = Instantiate(modifierPrefab, modifiersContainer.Transform);
				pmd.ShowModifier(md.Name, md.Value);
			}
			
			bool isSatisfied = backstory.RequirementsSatisfied;
			
			SetExtraDescription(txtExtraDescriptionRequirements, backstory.RequirementsExtraDescription);
			SetExtraDescription(txtExtraDescriptionModifiers, backstory.ModifiersExtraDescription);
			// The not-met overlay is active only when RequirementsSatisfied is false, and it is
			// hidden again for a backstory that satisfies them.
			cgRequirementsNotMet.gameObject.SetActive(!isSatisfied);
		}
		
		private void SetExtraDescription(TMP_Text txtExtraDescription, string extraDescription) {
			// If I do not display it, there is no change to the layout
			if (string.IsNullOrEmpty(extraDescription)) {
				txtExtraDescription.gameObject.SetActive(false);					
				return;
			}
			
			// Activation is done only when the object is inactive, so a repeat call with text just
			// replaces the string.
			if (!txtExtraDescription.gameObject.activeSelf) {
				txtExtraDescription.gameObject.SetActive(true);
			}
			
			txtExtraDescription.text = extraDescription;
		}
		#endregion
		#region Unity methods
		// OnValidate is called in editor typing, no matter if the game is running or not
        private void OnValidate() {
        }
        #endregion
	}
}
