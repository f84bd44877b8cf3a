/*
 * Holds a character's equipment: three armor slots, a weapon slot, a shield slot and an ornaments
 * slot, each built from a factory template with its own stash, plus a money pouch. Armor calls
 * find their slot by the armor's item type through a dictionary built once in the constructor. The
 * equip methods can discard the current item first and then hand over to the slot. The restriction
 * starts with empty lists, which IsAllowed treats as allowing everything, until SetRestriction
 * replaces it.
 */
using Vellezo.Cent.Characters.Inventory.Slots;
using Vellezo.Cent.Items;
using Vellezo.Cent.Items.Armors;
using Vellezo.Cent.Items.Ornaments;
using Vellezo.Cent.Items.Shields;
using Vellezo.Cent.Items.Weapons;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Vellezo.Cent.Characters.Inventory
{
	public class CharInventory
	{
		#region Inventory fields
		private ArmorSlot helmet;

		private ArmorSlot torsoArmor;

		private ArmorSlot leggings;

		private WeaponSlot weapon;

		private ShieldSlot shield;

		private OrnamentsSlot ornaments;

		private MoneyPouch money;

		/// <summary>
		/// Keys are the item types of the three armor slots; two templates with the same item type
		/// would make the initializer's Add throw.
		/// </summary>
		private Dictionary<ItemType, ArmorSlot> armorTypeToSlot;

		private IEqRestriction eqRestriction;
		#endregion

		#region Constructors
		public CharInventory(IInventoryFactory factory, Items.Weapons.Natural.INaturalWeaponParameterSet naturalWeaponParameters)
		{
			Helmet = new ArmorSlot(factory.HelmetTpl, new Stash<IArmor>());
			TorsoArmor = new ArmorSlot(factory.TorsoArmorTpl, new Stash<IArmor>());
			Leggings = new ArmorSlot(factory.LeggingsTpl, new Stash<IArmor>());
			// Only the weapon slot gets a third argument, a WeaponNull built from the natural
			// weapon parameters.
			Weapon = new WeaponSlot(factory.WeaponTpl, new Stash<IWeapon>(), new WeaponNull(naturalWeaponParameters));
			Shield = new ShieldSlot(factory.ShieldTpl, new Stash<IShield>());
			Ornaments = new OrnamentsSlot(factory.OrnamentsTpl, new Stash<IOrnament>());
			// This must come after the three armor slots are assigned, because the dictionary
			// reads their ItemType.
			InitArmorTypeToSlot();

			// With every list empty, each IsAllowed overload returns true.
			eqRestriction = new EqRestrictionPlain
			(
				System.Array.Empty<WeaponSkillType>(),
				System.Array.Empty<ShieldType>(),
				System.Array.Empty<ArmorPermissionType>(),
				System.Array.Empty<OrnamentType>()
			);

			money = new MoneyPouch();
		}
		#endregion

		#region Public properties
		public ArmorSlot Helmet { 
			get=> helmet; 
			private set => helmet = value;
		}

		public ArmorSlot TorsoArmor { 
			get => torsoArmor; 
			private set => torsoArmor = value; 
		}

		public ArmorSlot Leggings {
			get => leggings; 
			private set => leggings = value; 
		}

		public WeaponSlot Weapon {
			get => weapon; 
			private set => weapon = value; 
		}

		public ShieldSlot Shield {
			get => shield; 
			private set => shield = value; 
		}

		public OrnamentsSlot Ornaments {
			get => ornaments; 
			private set => ornaments = value; 
		}

		public MoneyPouch Money => money;
		#endregion


		#region Public methods
		public bool WearArmor(IArmor armor, bool discardPrevious = false) 
		{
			var slot = GetSlotForArmor(armor);
			if(discardPrevious) { slot.DiscardCurrent(); }
			return slot.Wear(armor);
		}

		public bool WieldWeapon(IWeapon weapon, bool discardPrevious = false) 
		{
			if(discardPrevious) { Weapon.DiscardCurrent(); }
			return Weapon.Wield(weapon);
		}

		public bool HoldShield(IShield shield, bool discardPrevious = false) 
		{
			if(discardPrevious) { Shield.DiscardCurrent(); }
			return Shield.Hold(shield);
		}

		/// <summary>
		/// The bool that each Wear call returns is ignored, so a rejected ornament is skipped
		/// without any signal to the caller.
		/// </summary>
		public void WearOrnaments(IReadOnlyCollection<IOrnament> ornaments, bool discardPrevious = false) {
			if(discardPrevious) { Ornaments.DiscardCurrent(); }
			
			foreach(var o in ornaments) {
				Ornaments.Wear(o);
			}
		}

		public bool WearOrnament(IOrnament ornament) 
		{
			return Ornaments.Wear(ornament);
		}
		#endregion

		#region Restriction
		public bool IsAllowed(IWeapon wpn) 
		{
			// An empty list allows any weapon. Otherwise the list acts as an allow list: a list
			// holding one skill type permits only weapons of that type.
			return eqRestriction.RestrictedWeapons.Count == 0 || eqRestriction.RestrictedWeapons.Contains(wpn.SkillType);
		}

		public bool IsAllowed(IShield shield) 
		{
			return eqRestriction.RestrictedShields.Count == 0 || eqRestriction.RestrictedShields.Contains(shield.ShieldType);
		}

		public bool IsAllowed(IArmor armor) 
		{
			// Armor and ornaments are matched by comparing each entry's Id with the item's type
			// value, not by Contains.
			return eqRestriction.RestrictedArmors.Count == 0 || eqRestriction.RestrictedArmors.Any(a => a.Id == armor.PermissionType);
		}

		public bool IsAllowed(IOrnament ornament) 
		{
			return eqRestriction.RestrictedOrnaments.Count == 0 || eqRestriction.RestrictedOrnaments.Any(o => o.Id == ornament.OrnamentType);
		}
		#endregion

		#region Stash

		public void StoreArmor(IArmor armor) 
		{
			GetSlotForArmor(armor).Store(armor);
		}

		public void StoreWeapon(IWeapon weapon) 
		{
			Weapon.Store(weapon);
		}

		public void StoreShield(IShield shield) 
		{
			Shield.Store(shield);
		}

		public void StoreOrnament(IOrnament ornament) 
		{
			// Ornaments go straight into the stash; the other Store methods go through their
			// slot's Store.
			Ornaments.Stash.AddItem(ornament);
		}

		public ArmorSlot GetSlotForArmor(IArmor armor) 
		{
			// The dictionary indexer throws KeyNotFoundException for armor whose item type matches
			// none of the three armor slots.
			return armorTypeToSlot[armor.ItemType];
		}

		/// <summary>
		/// Items are listed in slot order: helmet, torso, leggings, weapon, shield, ornaments. The
		/// list is rebuilt on each call.
		/// </summary>
		public IReadOnlyCollection<IItem> GetFullStash()
		{
			var full = new List<IItem>();
			full.AddRange(Helmet.Stash.GetItems());
			full.AddRange(TorsoArmor.Stash.GetItems());
			full.AddRange(Leggings.Stash.GetItems());
			full.AddRange(Weapon.Stash.GetItems());
			full.AddRange(Shield.Stash.GetItems());
			full.AddRange(Ornaments.Stash.GetItems());
			return full;
		}

		public IReadOnlyCollection<IItem> GetStashByType(ItemType itemType) 
		{
			return GetFullStash().Where(i => i.ItemType == itemType).ToList();
		}

		public bool HasWeapon(string itemId, bool includeStash) {
			// The held weapon is checked first, and the stash only when includeStash is true.
			if(Weapon.HeldWeapon.ItemId == itemId) {
				return true;
			}

			if(includeStash && Weapon.Stash.GetItems().Any(item => item.ItemId == itemId)) {
				return true;
			}

			return false;
		}
		#endregion

		public void SetRestriction(IEqRestriction restriction) {
			eqRestriction = restriction;
		}

		/// <summary>
		/// Discards the current item in five slots and clears four stashes; the ornaments slot, the
		/// shield stash and the money are left as they are.
		/// </summary>
		public void ClearAll() {
			this.Helmet.DiscardCurrent();
			this.TorsoArmor.DiscardCurrent();
			this.Leggings.DiscardCurrent();
			this.Weapon.DiscardCurrent();
			this.Shield.DiscardCurrent();

			this.Helmet.Stash.Clear();
			this.TorsoArmor.Stash.Clear();
			this.Leggings.Stash.Clear();
			this.Weapon.Stash.Clear();
		}

		private void InitArmorTypeToSlot() {
			this.armorTypeToSlot = new Dictionary<ItemType, ArmorSlot>() {
				{ this.Helmet.ItemType, this.Helmet },
				{ this.TorsoArmor.ItemType, this.TorsoArmor },
				{ this.Leggings.ItemType, this.Leggings }
			};
		}
	}
}
