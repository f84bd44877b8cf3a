/*
 * Fills a bonus feature detail panel from one BonusFeatureForDisplay. DisplayFeature first empties
 * four containers, then instantiates one row per incompatible feature, minimum requirement,
 * maximum requirement and modifier. A shared "no requirements" prefab is added to each of the
 * first three sections when it has nothing to list. Incompatible features the player has already
 * selected are recoloured through colorConverter. Finally the "requirements not met" overlay is
 * shown or hidden from the feature's overall satisfaction flag.
 */
using Vellezo.Cent.Common.General;
using Vellezo.Cent.Common.UI;
using Vellezo.Cent.Common.UnityExtentions;
using Vellezo.Cent.CharacterSuperstructure.Creation.Features;
using Vellezo.Cent.CharacterSuperstructure.Creation;
using TMPro;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.UI.Creation.Features
{
	/// <summary>
	/// Asset containing the details of a bonus feature.<br/>
	/// It contains a title with the feature's name; below that the details for passive requirements, requirements and modifiers
	/// </summary>
	public class BonusFeatureDetail : MonoBehaviour
	{
		[SerializeField]
		private TMP_Text txtName;

		[SerializeField]
		private CanvasGroup cgRequirementsNotMet;

		[Space]
		[SerializeField]
		private ContainerTransform incompatibleFeaturesContainer;
		[SerializeField]
		private ContainerTransform minRequirementsContainer;
		[SerializeField]
		private ContainerTransform maxRequirementsContainer;
		[SerializeField]
		private ContainerTransform modifiersContainer;

		[Space]
		[SerializeField]
		private TextPairRequirement requirementPrefab;
		[SerializeField]
		private TextPairDirectModifier modifierPrefab;
		[SerializeField]
		private TMP_Text txtIncompatibleFeaturePrefab;
		[SerializeField]
		private TMP_Text txtNoRequirementsPrefab;

		[Space]
		[SerializeField]
		private TextColorConverter colorConverter;
		[SerializeField]
		[Tooltip("The color used to mark already selected Bonus Features that are incompatible with this one")]
		private SharedColor incompatibleFeatureViolationColor;

		public void DisplayFeature(BonusFeatureForDisplay feature)
		{
			txtName.text = feature.Name;

			// Clearing first makes repeated calls replace the previous feature's rows instead of
			// appending to them.
			incompatibleFeaturesContainer.ClearContainer();
			minRequirementsContainer.ClearContainer();
			maxRequirementsContainer.ClearContainer();
			modifiersContainer.ClearContainer();

			// Incompatible features
			foreach(IncompatibleFeatureForDisplay incompatibleFeature in feature.IncompatibleFeatures)
			{
				TMP_Text txtIncompatibleFeature = Instantiate(txtIncompatibleFeaturePrefab, incompatibleFeaturesContainer.Transform);

				string name = incompatibleFeature.Name;
				// Only selected incompatible features are wrapped by ColorText. The others keep
				// their plain name.
				if(incompatibleFeature.IsSelected)
				{
					name = colorConverter.ColorText(name, incompatibleFeatureViolationColor.Color);
				}

				txtIncompatibleFeature.SetText(name);
			}

			// This section decides on the list's Count, while the two requirement sections below
			// rely on the HasMinRequirements and HasMaxRequirements flags.
			if(feature.IncompatibleFeatures.Count == 0)
			{
				Instantiate(txtNoRequirementsPrefab, incompatibleFeaturesContainer.Transform);
			}


			// MIN requirements
			foreach(RequirementForDisplay requirement in feature.MinRequirements)
			{
				TextPairRequirement requirementAsset = Instantiate(requirementPrefab, minRequirementsContainer.Transform);
				requirementAsset.SetValue(requirement.Name, requirement.Value, requirement.IsSatisfied);
			}

			// The placeholder follows the flag on the display object, not the number of rows just
			// created.
			if(!feature.HasMinRequirements)
			{
				Instantiate(txtNoRequirementsPrefab, minRequirementsContainer.Transform);
			}


			// MAX requirements
			foreach(RequirementForDisplay requirement in feature.MaxRequirements)
			{
				TextPairRequirement requirementAsset = Instantiate(requirementPrefab, maxRequirementsContainer.Transform);
				requirementAsset.SetValue(requirement.Name, requirement.Value, requirement.IsSatisfied);
			}

			if(!feature.HasMaxRequirements)
			{
				Instantiate(txtNoRequirementsPrefab, maxRequirementsContainer.Transform);
			}
			
			// Modifiers
			foreach(ModifierForDisplay modifier in feature.Modifiers)
			{
				TextPairDirectModifier modifierAsset = Instantiate(modifierPrefab, modifiersContainer.Transform);
				modifierAsset.ShowModifier(modifier.Name, modifier.Value);
			}


			// The overlay reflects the whole feature, independent of the per-row IsSatisfied
			// values passed above.
			if(!feature.IsRequirementsSatisfied)
			{
				CanvasGroupManipulator.Show(cgRequirementsNotMet);
			}
			else
			{
				CanvasGroupManipulator.Hide(cgRequirementsNotMet);
			}
		}


		#region Editor operations
		private void OnValidate()
		{

		}
		#endregion
	}
}
