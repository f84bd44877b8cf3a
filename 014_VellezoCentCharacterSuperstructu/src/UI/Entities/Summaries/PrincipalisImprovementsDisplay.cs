/*
 * Lists a principalis's single improvements by instantiating one display per entry into the
 * container. When there is no improvement applier, it hides itself instead.
 */
using Vellezo.Cent.Common.UnityExtentions;
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation.Staff;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.UI.Entities.Summaries
{
    public class PrincipalisImprovementsDisplay : MonoBehaviour
    {
        [SerializeField, Tooltip("The prefab used to display single, limited Principalis Improvements")]
        private PrincipalisImprovementSingleDisplay singleDisplayPrefab;
        [SerializeField] private ContainerTransform singleImprovementsContainer;

        public void Publish(OverviewImprovementApplier improvementsOverview)
        {
            // A null overview hides the whole panel; nothing here reactivates it, so a later
            // non-null call still leaves it hidden.
            if (improvementsOverview == null)
            {
                gameObject.SetActive(false);
                return;
            }

            // Instances are only added and existing children are not cleared, so publishing twice
            // shows each improvement twice.
            foreach (var improvement in improvementsOverview.SingleImprovements)
            {
                var display = Instantiate(singleDisplayPrefab, singleImprovementsContainer.Transform);
                display.Publish(improvement);
            }
        }

        private void OnValidate()
        {
            
        }
    }
}
