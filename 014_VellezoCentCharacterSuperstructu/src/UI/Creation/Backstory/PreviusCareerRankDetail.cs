/*
 * Fills a detail panel for one previous-career rank with its name, its description, the
 * previous-service requirement, one row for each requirement and modifier, and a warning group
 * when the rank's requirements are not met. Rows are created from prefabs inside two containers
 * that are emptied at each call, so the rows show only the rank last passed to DisplayRank.
 */
namespace Vellezo.Cent.CharacterSuperstructure.UI.Creation.Backstory
{
    using Vellezo.Cent.Common.UI;
    using Vellezo.Cent.Common.UnityExtentions;
    using Vellezo.Cent.Localization;
    using UnityEngine;

    /// <summary>
    /// A detailed view for a PreviousCareerRank
    /// </summary>
    public class PreviusCareerRankDetail : MonoBehaviour
    {
        [SerializeField]
        private TMPro.TMP_Text txtName = null;

        [SerializeField]
        private TMPro.TMP_Text txtDescription = null;

        [Space(5)]
        [SerializeField]
        private CanvasGroup cgRequirementsNotMet = null;

        [Space(5)]
        [Header("Containers")]
        [SerializeField]
        private ContainerTransform requirementsContainer = null;

        [SerializeField]
        private ContainerTransform modifiersContainer = null;

        [Header("Prefabs")]
        [SerializeField]
        private TextPairRequirement requirementPrefab = null;

        [SerializeField]
        private TextPairDirectModifier modifierPrefab = null;

        [Header("Previous Career service requirement")]
        [SerializeField]
        private TextPairRequirement prevServiceRequirement = null;

        [SerializeField]
        private LocalizableText prevServiceRequirementName = null;

        private string id;

        /// <summary>
        /// The specific rank visualized. The panel gets populated with the current rank, not with
        /// another one. Information can be copied, but the real rank is referenced.
        /// </summary>
        /// <param name="rank">The rank selected</param>
        public void DisplayRank(CharacterSuperstructure.Creation.Backstory.PreviousCareerRankForDisplay rank)
        {
            this.id = rank.Id;
            this.txtName.text = rank.Name;
            this.txtDescription.text = rank.Description;

            // create requirements and modifiers, clean them before
            this.prevServiceRequirement.SetValue(this.prevServiceRequirementName.GetLocalizedText(), rank.PrevServiceRequirement.ServiceName, rank.PrevServiceRequirement.IsSatisfied);

            // Clearing both containers first keeps rows from a rank displayed earlier from piling
            // up; the previous-service row is a fixed field updated in place, not a prefab
            // instance.
            this.requirementsContainer.ClearContainer();
            this.modifiersContainer.ClearContainer();

            foreach (CharacterSuperstructure.Creation.RequirementForDisplay requirement in rank.Requirements)
            {
                // Each requirement becomes a new prefab instance under the container's Transform,
                // showing its name, its value and whether it is satisfied.
                var txtRequired = Instantiate(this.requirementPrefab, this.requirementsContainer.Transform);
                txtRequired.SetValue(requirement.Name, requirement.Value, requirement.IsSatisfied);
            }

            foreach (CharacterSuperstructure.Creation.ModifierForDisplay modifier in rank.Modifiers)
            {
                // Modifiers are built the same way from their own prefab, but carry no satisfied
                // state.
                var txtModifier = Instantiate(this.modifierPrefab, this.modifiersContainer.Transform);
                txtModifier.ShowModifier(modifier.Name, modifier.Value);
            }

            // The warning group follows the rank's overall IsRequirementsSatisfied flag rather
            // than the single rows, and is hidden again when a later rank meets its requirements.
            if (!rank.IsRequirementsSatisfied)
            {
                CanvasGroupManipulator.Show(this.cgRequirementsNotMet);
            }
            else
            {
                CanvasGroupManipulator.Hide(this.cgRequirementsNotMet);
            }
        }

        private void OnValidate()
        {
            return;
        }
    }
}
