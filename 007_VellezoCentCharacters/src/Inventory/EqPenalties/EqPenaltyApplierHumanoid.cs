/*
 * Keeps running totals of the Awareness, Quickness, Endurance and Coordination penalties from a
 * character's worn helmet, torso armor and leggings and from the held shield. The constructor sums
 * the items in place at creation and then subscribes to the slots' change events. Each change
 * subtracts the removed item's penalties and adds the new item's, so the totals track the
 * equipment without rescanning the inventory. AttributeSetEqInfluenced subtracts these totals from
 * the intact attributes.
 */
using System;
using Vellezo.Cent.Characters.Inventory.Slots;
using Vellezo.Cent.Items;
using Vellezo.Cent.Items.Armors;
using Vellezo.Cent.Items.Penalties;
using Vellezo.Cent.Items.Shields;

namespace Vellezo.Cent.Characters.Inventory.EqPenalties {

    public class EqPenaltyApplierHumanoid : IEqPenaltyApplier {

        private int awarenessPenalty;
        public int AwarenessPenalty {
            get => awarenessPenalty;
            private set => awarenessPenalty = value;
        }

        private int quicknessPenalty;
        public int QuicknessPenalty {
            get => quicknessPenalty;
            private set => quicknessPenalty = value;
        }

        private int endurancePenalty;
        public int EndurancePenalty {
            get => endurancePenalty;
            private set => endurancePenalty = value;
        }
        
        private int coordinationPenalty;
        public int CoordinationPenalty {
            get => coordinationPenalty;
            private set => coordinationPenalty = value;
        }
        
        /// <summary>
        /// The order matters: the totals start at zero, the items already in place are added, and
        /// only then are the events attached, so each item already in place is counted exactly
        /// once.
        /// </summary>
        public EqPenaltyApplierHumanoid(CharInventory inventory) {
            awarenessPenalty = 0;
            quicknessPenalty = 0;
            endurancePenalty = 0;
            coordinationPenalty = 0;
            
            ApplyArmorPenalties(inventory.Helmet.WornItem, AddNewArmorPenalties);
            ApplyArmorPenalties(inventory.TorsoArmor.WornItem, AddNewArmorPenalties);
            ApplyArmorPenalties(inventory.Leggings.WornItem, AddNewArmorPenalties);
            ApplyShieldPenalties(inventory.Shield.HeldShield, AddNewArmorPenalties);
            
            inventory.Helmet.ArmorChanged += Armor_ArmorChanged;
            inventory.TorsoArmor.ArmorChanged += Armor_ArmorChanged;
            inventory.Leggings.ArmorChanged += Armor_ArmorChanged;
            
            inventory.Shield.ShieldChanged += Shield_ShieldChanged;
        }

        /// <summary>
        /// Example: swapping a helmet with Awareness 2 for one with Awareness 1 subtracts 2 and
        /// adds 1, which lowers the total by 1. A null piece, as for an empty slot, is skipped.
        /// </summary>
        private void Armor_ArmorChanged(object sender, ArmorSlotEventArgs e) {
            ApplyArmorPenalties(e.RemovedArmorPiece, RemoveOldPenalties);
            ApplyArmorPenalties(e.WornArmorPiece, AddNewArmorPenalties);
        }

        private void Shield_ShieldChanged(object sender, ShieldSlotEventArgs e) {
            ApplyShieldPenalties(e.RemovedShield, RemoveOldPenalties);
            ApplyShieldPenalties(e.HeldShield, AddNewArmorPenalties);
        }
        
        /// <summary>
        /// A null item contributes nothing; otherwise the given action either adds or subtracts the
        /// item's penalty block.
        /// </summary>
        private void ApplyArmorPenalties(IArmor a, Action<IItemPenalty> penaltyAffecter) {
            if(a == null) return;
            penaltyAffecter(a.Penalties);
        }
        
        private void ApplyShieldPenalties(IShield s, Action<IItemPenalty> penaltyAffecter) {
            if(s == null) return;
            penaltyAffecter(s.Penalties);
        }

        /// <summary>
        /// Must mirror AddNewArmorPenalties field for field; if the two differ, repeated equipping
        /// and unequipping makes the totals drift.
        /// </summary>
        private void RemoveOldPenalties(IItemPenalty penalties) {
            awarenessPenalty -= penalties.Awareness;
            quicknessPenalty -= penalties.Quickness;
            endurancePenalty -= penalties.Endurance;
            coordinationPenalty -= penalties.Coordination;
        }
        
        private void AddNewArmorPenalties(IItemPenalty penalties) {
            awarenessPenalty += penalties.Awareness;
            quicknessPenalty += penalties.Quickness;
            endurancePenalty += penalties.Endurance;
            coordinationPenalty += penalties.Coordination;
        }

    }

}
