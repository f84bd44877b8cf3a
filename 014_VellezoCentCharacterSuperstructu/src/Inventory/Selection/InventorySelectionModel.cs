/*
 * Holds which character an inventory screen is showing, the player by default or a century
 * legionary picked by id, and answers every query about that character: name, equipment, money,
 * stat summaries, throw defense and its stash. Stash queries go through one ItemTypeSelector whose
 * container is switched to the selected character's inventory on each selection. Equip and
 * leggings changes act on the selected character's inventory and raise ItemEquippedChanged.
 */
using Vellezo.Cent.CharacterSuperstructure.Entities.Accessors;
using Vellezo.Cent.Characters;
using Vellezo.Cent.Characters.Anatomy;
using Vellezo.Cent.Characters.Attributes;
using Vellezo.Cent.Characters.Inventory;
using Vellezo.Cent.Characters.Inventory.Slots;
using Vellezo.Cent.Characters.Skills.Utils;
using Vellezo.Cent.Items;
using Vellezo.Cent.Items.Display;
using Vellezo.Cent.Items.Shields;
using Vellezo.Cent.Items.Weapons;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Inventory.Selection
{
    public class InventorySelectionModel
    {
        private bool isStashBlocked;
        private EntityAccessor accessor;
        private MeleeDamageSummaryFactory meleeDamageSummaryFactory;
        private AttributePenaltySummaryFactory penaltySummaryFactory;
        /// <summary>
        /// Set by the constructor through SelectPlayer, and replaced only by SelectPlayer or by a
        /// SelectLegionary call that finds its id.
        /// </summary>
        private Character character;
        private ItemTypeSelector stashSelectorByType;

        public InventorySelectionModel(bool isStashBlocked, EntityAccessor accessor, InventorySelectionSubComponentFactory subComponentFactories)
        {
            this.isStashBlocked = isStashBlocked;
            this.accessor = accessor;

            meleeDamageSummaryFactory = subComponentFactories.MeleeDamageSummaryFactory;
            penaltySummaryFactory = subComponentFactories.PenaltySummaryFactory;

            // The selector is created with an empty container before SelectPlayer runs, because
            // SelectPlayer calls SetContainer on this field and would throw if it were still null.
            stashSelectorByType = new ItemTypeSelector(new ItemRetrievalContainerNull(), null);

            SelectPlayer();
        }

        public event EventHandler ItemEquippedChanged;

        public bool IsStashBlocked
        {
            get
            {
                return isStashBlocked;
            }
        }

        public bool IsPlayer
        {
            get
            {
                // The controller uses this to decide whether to display money.
                return accessor.GetPlayerAccessor().IsPlayer(character);
            }
        }

        public bool HasCenturyPeople
        {
            get
            {
                return accessor.GetCenturyAccessor().GetCenturyPeople().HasAny;
            }
        }

        public IEnumerable<CharacterLabelData> GetLegionaryLabels()
        {
            var result = new List<CharacterLabelData>();
            // Builds a new list on each call holding only ids and names, so the view receives no
            // character objects.
            foreach (Character character in accessor.GetCenturyAccessor().GetCenturyPeople().GetAllCharacters())
            {
                result.Add(new CharacterLabelData(character.Id, character.Name));
            }

            return result;
        }

        public void SelectPlayer()
        {
            character = accessor.GetPlayerAccessor().GetCharacter();
            stashSelectorByType.SetContainer(new ItemRetrievalContainerInventory(character.Inventory));
        }

        public void SelectLegionary(long id)
        {
            // The return value of TryGetById is ignored; the null check on the out value decides
            // the branch.
            accessor.GetCenturyAccessor().GetCenturyPeople().TryGetById(id, out var legionary);
            if (legionary != null)
            {
                character = legionary.ContainedCharacter;
                stashSelectorByType.SetContainer(new ItemRetrievalContainerInventory(character.Inventory));
            }
            else
            {
                // On an unknown id the previous character and stash container stay selected, so
                // later queries still describe that character.
                Debug.LogWarning($"Cannot display inventory: no legionary was found with id \"{id}\"");
            }
        }

        public string GetName()
        {
            return character.Name;
        }

        public CharInventory GetInventory()
        {
            return character.Inventory;
        }

        public IReadOnlyCollection<BodyPartArmorSummary> GetArmorSummary()
        {
            // A new factory is made on each call with the character's bypass difficulty calculator
            // and then applied to the whole body.
            return new BodyPartArmorSummaryFactory(character.BypassDifficultyCalculator).Make(character.Body);
        }

        public MeleeDamageSummary GetMeleeDamageSummary()
        {
            return meleeDamageSummaryFactory.MakeMeleeDamageSummary(character.Inventory.Weapon.HeldWeapon, character.EffectiveAttributes.Strength);
        }

        public IReadOnlyCollection<AttributePenaltyRow> GetPenaltySummary()
        {
            return penaltySummaryFactory.MakeSummary(character.EffectiveAttributes, character.Attributes);
        }

        public int GetSplendor()
        {
            return Characters.Inventory.Utilities.SplendorInventory.TotalSplendor(GetInventory());
        }

        public int GetThrowDefense()
        {
            IShield heldShield = character.Inventory.Shield.HeldShield;
            // The defense skill depends on both the held shield and the held weapon, so this value
            // can change after any equip.
            int defenseSkill = SkillByEquipmentRetriever.GetDefenseSkill(character.Skills, heldShield, character.Inventory.Weapon.HeldWeapon);
            int throwSkill = SkillByEquipmentRetriever.GetThrowSkill(character.Skills);
            return SkillByEquipmentRetriever.GetThrowDefense(defenseSkill, throwSkill, heldShield);
        }

        public IReadOnlyCollection<IItem> GetCurrentlySelectedStash()
        {
            // Uses the selector's current type choice; the controller calls this to redraw the
            // stash after equip and clear operations.
            return FilterByRank(stashSelectorByType.GetCurrentlySelectedItems());
        }

        public IReadOnlyCollection<IItem> GetFullStash()
        {
            return FilterByRank(stashSelectorByType.GetAllContainedItems());
        }

        public IReadOnlyCollection<IItem> GetStashByType(ItemType itemType)
        {
            return FilterByRank(stashSelectorByType.GetItemsByType(itemType));
        }

        public void EquipItem(IItem item)
        {
            // With a null item the ?. yields null, which is not true, so nothing happens. The
            // event fires only when the item reports a successful equip.
            if (item?.EquipItem(new ItemEquipperSlot(character.Inventory)) == true)
            {
                ItemEquippedChanged?.Invoke(this, null);
            }
        }

        public void ClearLeggings()
        {
            // The event is raised after every clear, whatever StoreCurrent did.
            character.Inventory.Leggings.StoreCurrent();
            ItemEquippedChanged?.Invoke(this, null);
        }

        public ItemComparison CompareItem(IItem item)
        {
            if (item != null)
            {
                return item.CompareToEquipped(new EquipmentComparatorSlot(character.Inventory));
            }

            // A null item yields a comparison with both sides null instead of throwing.
            return new ItemComparison(null, null);
        }

        public int GetMoney()
        {
            return character.Inventory.Money.Cash;
        }

        private IReadOnlyCollection<IItem> FilterByRank(IReadOnlyCollection<IItem> stash)
        {
            if (accessor.GetCenturyAccessor().GetCenturyPeople().IsSignifer(character.Id))
            {
                // A signifer was never shown items of the standard type, a type no item has any more;
                // the result is a new list, not the selector's own collection.
                return stash.ToList();
            }

            return stash;
        }
    }
}
