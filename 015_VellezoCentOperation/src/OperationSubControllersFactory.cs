/*
 * Groups, in one asset, the factories for the summaries, inventory selection, person generation,
 * appointment, promotion and expertise assignment sub-sections, so that OperationFactory passes
 * them to the OperationController as a single reference.
 */
using Vellezo.Cent.CharacterSuperstructure.Creation.Century.People;
using Vellezo.Cent.CharacterSuperstructure.Entities.Promotion;
using Vellezo.Cent.CharacterSuperstructure.Entities.Summaries;
using Vellezo.Cent.CharacterSuperstructure.Expertise;
using Vellezo.Cent.CharacterSuperstructure.Inventory.Selection;
using UnityEngine;

namespace Vellezo.Cent.Operation
{
    /// <summary>
    /// The subfactories supporting the work of the Operation Factory
    /// </summary>
    public class OperationSubControllersFactory : ScriptableObject
    {
        /// <summary>
        /// Each factory is assigned in the editor and exposed unchanged through the read-only
        /// property of the same name.
        /// </summary>
        [SerializeField] private SummariesFactory entitySummaryFactory;
        [SerializeField] private InventorySelectionFactory inventorySelectionFactory;
        [SerializeField] private PersonGenerationFactory personGenerationFactory;
        [SerializeField] private AppointFactory appointFactory;
        [SerializeField] private PromotionFactory promotionFactory;
        [SerializeField] private ExpertiseAssignmentFactory expertiseAssignmentFactory;

        public SummariesFactory EntitySummaryFactory => entitySummaryFactory;
        public InventorySelectionFactory InventorySelectionFactory => inventorySelectionFactory;
        public PersonGenerationFactory PersonGenerationFactory => personGenerationFactory;
        public AppointFactory AppointFactory => appointFactory;
        public PromotionFactory PromotionFactory => promotionFactory;
        public ExpertiseAssignmentFactory ExpertiseAssignmentFactory => expertiseAssignmentFactory;

        private void OnValidate()
        {
        }
    }
}
