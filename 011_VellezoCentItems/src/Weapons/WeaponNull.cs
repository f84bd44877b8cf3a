/*
 * Weapon with no item behind it. Combat stats come unchanged from a NaturalWeaponParameterSet,
 * with no quality adjustment or lower bound, while identity, quality, splendor and value read as
 * empty or zero. IsReal is false, skill type is Unarmed and item type is WeaponMelee. Equip,
 * store, remove and compare requests never call the helper passed in, so callers that dispatch
 * through IWeapon get no effect.
 */
using UnityEngine;
using Vellezo.Cent.Items.Display;
using Vellezo.Cent.Items.Equipment;
using Vellezo.Cent.Items.Weapons.Formation;
using Vellezo.Cent.Items.Weapons.Natural;

namespace Vellezo.Cent.Items.Weapons
{
  public class WeaponNull : IWeapon
  {
    private INaturalWeaponParameterSet naturalWeaponParameters;
    private IFormationEfficacy formationValues;

    public WeaponNull(INaturalWeaponParameterSet naturalWeaponParameters) 
    {
      this.naturalWeaponParameters = naturalWeaponParameters;
      formationValues = new FormationEfficacyNull();
    }

    public int Accuracy
    {
      get { return naturalWeaponParameters.Accuracy; }
    }

    public int SoftSpotModifier
    {
      get { return naturalWeaponParameters.SoftSpotModifier; }
    }

    public int AntiArmor
    {
      get { return naturalWeaponParameters.AntiArmor; }
    }

    public int CraftingQuality
    {
      get { return 0; }
    }

    public bool IsReal
    {
      get { return false; }
    }

    public int MaterialQuality
    {
      get { return 0; }
    }

    public int DamageMin
    {
      get { return naturalWeaponParameters.DamageMin; }
    }

    public int DamageMax
    {
      get { return naturalWeaponParameters.DamageMax; }
    }

    public int StanceDamageMin
    {
      get { return naturalWeaponParameters.StanceDamageMin; }
    }

    public int StanceDamageMax
    {
      get { return naturalWeaponParameters.StanceDamageMax; }
    }

    public int StrengthDivisor
    {
      get { return naturalWeaponParameters.StrengthDivisor; }
    }

    public int Reach
    {
      get { return naturalWeaponParameters.Reach; }
    }

    public WeaponSkillType SkillType
    {
      get { return WeaponSkillType.Unarmed; }
    }

    public string DisplayName
    {
      get { return string.Empty; }
    }

    public Sprite Icon
    {
      get { return null; }
    }

    public Sprite SmallIcon
    {
      get { return null; }
    }

    public string ItemId
    {
      get { return string.Empty; }
    }

    public ItemType ItemType
    {
      get { return ItemType.WeaponMelee; }
    }

    public int Splendor
    {
      get { return 0; }
    }

    public IFormationEfficacy FormationValues
    {
      get { return formationValues; }
    }
 
    public int Value()
    {
      return 0;
    }

    public ItemTextInfo GetTextInfo()
    {
      // Only an empty title, with no data groups; the formation view below is the same.
      return new ItemTextInfo(string.Empty);
    }


    public ItemTextInfo GetTextInfoFormation()
    {
      return new ItemTextInfo(string.Empty);
    }

    public ItemQuickInfo GetQuickInfo()
    {
      return new ItemQuickInfo(0, 0, 0, 0, 0);
    }

    public ItemComparison CompareToEquipped(IEquipmentComparator comparator)
    {
      // Returns an empty comparison without asking the comparator, whereas Weapon routes to
      // CompareToWeapon.
      return new ItemComparison(null, null);
    }

    public bool EquipItem(IItemEquipper equipper)
    {
      // Reports failure without asking the equipper.
      return false;
    }
    public void StoreItem(Equipment.IItemStorer storer)
    {
    }
    public void RemoveItem(Equipment.IItemStorer storer)
    {
    }

    public IWeapon Clone()
    {
      // The clone shares the parameter set asset but gets its own new formation values.
      return new WeaponNull(naturalWeaponParameters);
    }
  }
}
