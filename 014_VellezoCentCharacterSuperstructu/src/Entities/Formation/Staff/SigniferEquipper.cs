/*
 * Adjusts a character's inventory when it enters or leaves the signifer rank. Both directions
 * first set the inventory restriction, then run EnforceShieldRestriction, which replaces a
 * forbidden shield with the highest-valued allowed shield from storage. A new shield is made only
 * if none is held afterwards. Entering adds the rank ornament; leaving discards that ornament by
 * its item id.
 */
using System.Linq;
using Vellezo.Cent.Characters.Inventory;
using Vellezo.Cent.Characters.Inventory.Slots;
using Vellezo.Cent.Items;
using Vellezo.Cent.Items.Ornaments;
using Vellezo.Cent.Items.Shields;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Entities.Formation.Staff
{
    public class SigniferEquipper : ScriptableObject
    {
        [Tooltip("Shield assigned when a character reaches this rank")]
        [SerializeField] private ShieldData shieldForRank;
        [Tooltip("Default shield assigned when leaving this rank, unless the character already had one in the storage")]
        [SerializeField] private ShieldData defaultShieldUnrank;
        [Tooltip("Ornament assigned when a character reaches this rank")]
        [SerializeField] private OrnamentData ornamentForRank;
        
        [SerializeField] private EqRestriction signiferRestriction;
        [SerializeField] private EqRestriction centuryTypicalRestriction;
        
        [SerializeField] private ItemFactory itemFactory;

        public void EquipForRank(CharInventory inventory)
        {
            inventory.SetRestriction(signiferRestriction);

            // On entering the rank, a forbidden shield is stored rather than discarded.
            EnforceShieldRestriction(inventory, false);

            // A rank shield is created only when no allowed shield is held, so an allowed shield
            // kept from before stays in hand.
            if (inventory.Shield.HeldShield == null)
            {
                IShield newHeldShield = itemFactory.MakeShield(shieldForRank);
                inventory.HoldShield(newHeldShield, false);
            }
            
            inventory.WearOrnament(itemFactory.MakeOrnament(ornamentForRank));
        }

        public void EquipForLeavingRank(CharInventory inventory)
        {
            inventory.SetRestriction(centuryTypicalRestriction);
            
            // On leaving the rank, a forbidden shield is discarded rather than stored.
            EnforceShieldRestriction(inventory, true);

            // Reached when no allowed shield was held or found in storage; the default shield then
            // fills the hand.
            if (inventory.Shield.HeldShield == null)
            {
                IShield newHeldShied = itemFactory.MakeShield(defaultShieldUnrank);
                inventory.HoldShield(newHeldShied, false);
            }

            // Finds the ornament to discard by the item id of the configured rank ornament.
            inventory.Ornaments.DiscardOrnament(ornamentForRank.BasicData.ItemId);
        }

        /// <summary>
        /// Acts only when a shield is held and the current restriction forbids it. The storage is
        /// searched after the shield is removed; a stored forbidden shield is filtered out again by
        /// IsAllowed.
        /// </summary>
        private void EnforceShieldRestriction(CharInventory inventory, bool discardRemoved)
        {
            if (inventory.Shield.HeldShield != null && !inventory.IsAllowed(inventory.Shield.HeldShield))
            {
                if (discardRemoved)
                    inventory.Shield.DiscardCurrent();
                else
                    inventory.Shield.StoreCurrent();
                
                var inStorage = inventory.Shield.Stash.GetItems();
                if (inStorage.Count > 0)
                {
                    // Picks the allowed stored shield with the highest Value. Example: allowed
                    // shields valued 4 and 9 give the 9. FirstOrDefault returns null when none is
                    // allowed, which leaves the hand empty for the caller's fallback.
                    var bestReplacement = inStorage
                        .Where(s => inventory.IsAllowed(s))
                        .OrderByDescending(s => s.Value())
                        .FirstOrDefault();

                    if (bestReplacement != null)
                    {
                        // The chosen shield is taken out of the stash before it is held, so it is
                        // not in both places.
                        inventory.Shield.Stash.RemoveItem(bestReplacement);
                        inventory.HoldShield(bestReplacement, false);
                    }
                }
            }
        }
        
        private void OnValidate()
        {
            this.ValidateRequiredReferenceField(shieldForRank);
            this.ValidateRequiredReferenceField(defaultShieldUnrank);
            this.ValidateRequiredReferenceField(signiferRestriction);
            this.ValidateRequiredReferenceField(itemFactory);
        }
    }
}
