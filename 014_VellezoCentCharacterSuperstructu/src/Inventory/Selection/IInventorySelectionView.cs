/*
 * Sets out the inventory screen as a two-way contract. The view raises events to choose whose
 * equipment is shown: the player, the legionaries list, or one legionary by a long id. Further
 * events list the whole stash or one item type, equip or compare an item, or clear the leggings.
 * The other side answers through Display methods for the name, equipment, stash, money and the
 * armor, melee, penalty, splendor and throw-defense summaries. It also answers through the Init
 * and Disable methods for the selection.
 */
using System;
using System.Collections.Generic;
using Vellezo.Cent.Characters;
using Vellezo.Cent.Characters.Anatomy;
using Vellezo.Cent.Characters.Attributes;
using Vellezo.Cent.Characters.Inventory;
using Vellezo.Cent.Items;
using Vellezo.Cent.Items.Display;

namespace Vellezo.Cent.CharacterSuperstructure.Inventory.Selection
{
    /// <summary>
    /// View where a character's equipment and the stash are browsed and items equipped.
    /// </summary>
    public interface IInventorySelectionView
    {
        event EventHandler PlayerInventoryRequested;
        event EventHandler LegionariesListRequested;
        /// <summary>
        /// The long payload picks one legionary from those sent through InitLegionaries.
        /// </summary>
        event EventHandler<long> LegionaryInventoryRequested;
        event EventHandler FullStashContentRequested;
        event EventHandler<ItemType> StashTypeContentRequested;
        event EventHandler<IItem> EquipRequested;
        event EventHandler<IItem> ComparisonRequested;
        event EventHandler LeggingsClearRequested;

        void InitSelection();
        void DisableCenturySelection();
        void InitLegionaries(IEnumerable<CharacterLabelData> legionaries);
        void DisplayName(string characterName);
        void DisplayEquipment(CharInventory inventory);
        void DisplayStash(IReadOnlyCollection<IItem> stashedItems);
        void DisplayMoney(int amount);
        void DisplayEqChangeAvailability(bool isForbidden);
        void DisplayEqChangeBlockedMessage();
        void DisplayItemComparison(ItemComparison comparison);
        void DisplayArmorSummary(IReadOnlyCollection<BodyPartArmorSummary> armorProtectionSummary);
        void DisplayMeleeDamageSummary(MeleeDamageSummary summary);
        void DisplayPenaltySummary(IReadOnlyCollection<AttributePenaltyRow> penaltyRecords);
        void DisplaySplendor(int splendor);
        void DisplayThrowDefense(int throwDefense);
    }
}
