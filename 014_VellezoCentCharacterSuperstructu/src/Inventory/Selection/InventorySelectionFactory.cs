/*
 * Unity asset that wires up one inventory selection screen per call. It builds the summary
 * factories from its serialized calculators, creates the model, attaches the equip sound listener
 * and returns the controller bound to the given view.
 */
using Vellezo.Cent.Audio;
using Vellezo.Cent.CharacterSuperstructure.Entities.Accessors;
using Vellezo.Cent.Characters.Attributes;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Inventory.Selection
{
    public class InventorySelectionFactory : ScriptableObject
    {
        [SerializeField]
        private EntityAccessor entityAccessor = default;
        [SerializeField]
        private StrengthDamageCalculator strengthDamageCalculator = default;
        [SerializeField]
        private AttributeNameRetriever attributeNameRetriever = default;

        [Space]

        [SerializeField]
        private AudioService audioService = default;
        [SerializeField]
        private AudioEvent itemEquippedSound = default;

        /// <summary>
        /// isStashBlocked is fixed for the model's lifetime, because the model exposes it only
        /// through a getter.
        /// </summary>
        public InventorySelectionController MakeController(IInventorySelectionView view, bool isStashBlocked = false)
        {
            var meleeDamageSummaryFactory = new Characters.Inventory.MeleeDamageSummaryFactory(strengthDamageCalculator);
            var penaltySummaryFactory = new Characters.Attributes.AttributePenaltySummaryFactory(attributeNameRetriever);
            var subComponentFactories = new InventorySelectionSubComponentFactory(meleeDamageSummaryFactory, penaltySummaryFactory);

            var model = new InventorySelectionModel(isStashBlocked, entityAccessor, subComponentFactories);

            // The result is not stored. The model's ItemEquippedChanged event holds a reference to
            // this listener, so the listener lives as long as the model does.
            new InventorySelectionSfx(model, audioService.SfxPlayer, itemEquippedSound);

            return new InventorySelectionController(view, model);
        }

        private void OnValidate()
        {
        }
    }
}
