/*
 * Runtime weapon built from an IWeaponData definition plus a shared quality modifiers table and
 * display support. The constructor measures material and crafting quality against the item's
 * quality benchmark and turns those differences, together with splendor, into one price
 * multiplier; all three are cached. Stats read the data on each call and add the cached
 * differences where they apply. The weapon also builds display text and forwards equip, store,
 * remove and compare requests to weapon-specific methods on the helper it is given.
 */
using UnityEngine;
using Vellezo.Cent.Items.Equipment;
using Vellezo.Cent.Items.Display;
using Vellezo.Cent.Items.Utils;
using Vellezo.Cent.Common.Utils;
using Vellezo.Cent.Items.Prices;
using Vellezo.Cent.Items.Quality;
using Vellezo.Cent.Items.Weapons.Formation;

namespace Vellezo.Cent.Items.Weapons
{
  public class Weapon : IWeapon
  {
    private IWeaponData weaponData;
    private IQualityModifiersTable qualitySettings;
    private IItemDisplaySupport displaySupport;

    /// <summary>
    /// Cached at construction; later quality changes in the data are not seen until a new Weapon is
    /// built, for example by Clone.
    /// </summary>
    private int materialQualityDifference;
    private int craftingQualityDifference;
    private float priceMultiplier;

    public Weapon(IWeaponData weaponData, IQualityModifiersTable qualitySettings, IItemDisplaySupport displaySupport)
    {
      this.weaponData = weaponData;
      this.qualitySettings = qualitySettings;
      this.displaySupport = displaySupport;

      // The fields must be set first because MaterialQuality and CraftingQuality read weaponData,
      // and the price multiplier must come after both differences.
      IQualityBenchmark qualityBenchmark = weaponData.BasicData.QualityBenchmark;

      materialQualityDifference = qualityBenchmark.BaseDifference(MaterialQuality);
      craftingQualityDifference = qualityBenchmark.BaseDifference(CraftingQuality);

      InitPriceMultiplier();
    }

    public IFormationEfficacy FormationValues
    {
      get { return weaponData.FormationValues; }
    }

    public int DamageMin
    {
      // The material difference is added before the value and 1 are passed to ItemUtils.AtLeast;
      // for example, a data minimum of 3 with difference -1 gives 2.
      get { return ItemUtils.AtLeast(weaponData.DamageMin + materialQualityDifference, 1); }
    }

    public int DamageMax
    {
      get { return ItemUtils.AtLeast(weaponData.DamageMax + materialQualityDifference, 1); }
    }

    public int StanceDamageMin
    {
      // Stance damage not affected by materials
      get { return weaponData.StanceDamageMin; }
    }

    public int StanceDamageMax
    {
      // Stance damage not affected by materials
      get { return weaponData.StanceDamageMax; }
    }

    public int StrengthDivisor
    {
      // Strength divisor not affected by materials
      get { return weaponData.StrengthDivisor; }
    }

    public int AntiArmor
    {
      // The material difference is scaled by the table's anti-armor modifier: base 400, difference
      // 2 and modifier 25 give 450 before AtLeast with 1.
      get { return ItemUtils.AtLeast(weaponData.AntiArmor + materialQualityDifference * qualitySettings.AntiArmorModifier, 1); }
    }

    public int Accuracy
    {
      // The crafting difference is scaled by the accuracy modifier with no lower bound, so the
      // result can go negative: base 2, difference -1 and modifier 3 give -1.
      get { return weaponData.Accuracy + craftingQualityDifference * qualitySettings.AccuracyModifier; }
    }

    public int SoftSpotModifier
    {
      // Soft spot modifier not affected by materials
      get { return weaponData.SoftSpotModifier; }
    }

    public int Reach
    {
      // Reach not affected by materials
      get { return weaponData.Reach; }
    }

    public WeaponSkillType SkillType
    {
      // Skill type not affected by materials
      get { return weaponData.SkillType; }
    }

    public int MaterialQuality
    {
      get { return weaponData.MaterialQuality; }
    }

    public int CraftingQuality
    {
      get { return weaponData.CraftingQuality; }
    }

    public int Splendor
    {
      get { return weaponData.BasicData.Splendor; }
    }

    public string ItemId
    {
      get { return weaponData.BasicData.ItemId; }
    }
    public ItemType ItemType
    {
      get { return weaponData.BasicData.ItemType; }
    }

    public bool IsReal
    {
      get { return true; }
    }

    public string DisplayName
    {
      get { return weaponData.BasicData.ItemName; }
    }

    public Sprite Icon
    {
      get { return weaponData.BasicData.Icon; }
    }

    public Sprite SmallIcon
    {
      get { return weaponData.BasicData.SmallIcon; }
    }
    public int Value()
    {
      // Applies the multiplier cached at construction to the base price read now; with
      // BasicItemData, base 80 and multiplier 1.3 give 104.
      return weaponData.BasicData.FullPrice(priceMultiplier);
    }

    public ItemTextInfo GetTextInfo()
    {
      // Builds three groups in this order: the full stat list including both qualities, the
      // category name looked up by skill type, then splendor and the price from Value.
      ItemTextInfo info = new ItemTextInfo(DisplayName);
      IItemFieldTable fields = displaySupport.ItemFields;

      ItemDataGroup statsGroup = new ItemDataGroup();
      statsGroup.AddDatum(ItemDatumFactory.MakeDatum(fields.Damage, ReadableValue.DamageInterval(DamageMin, DamageMax)));
      statsGroup.AddDatum(ItemDatumFactory.MakeDatum(fields.StanceDamage, ReadableValue.DamageInterval(StanceDamageMin, StanceDamageMax)));
      statsGroup.AddDatum(ItemDatumFactory.MakeDatum(fields.StrengthDivisor, StrengthDivisor));
      statsGroup.AddDatum(ItemDatumFactory.MakeDatum(fields.AntiArmor, AntiArmor));
      statsGroup.AddDatum(ItemDatumFactory.MakeDatum(fields.Accuracy, Accuracy));
      statsGroup.AddDatum(ItemDatumFactory.MakeDatum(fields.SoftSpotModifier, SoftSpotModifier));
      statsGroup.AddDatum(ItemDatumFactory.MakeDatum(fields.Reach, Reach));
      statsGroup.AddDatum(ItemDatumFactory.MakeDatum(fields.QualityCrafting, CraftingQuality));
      statsGroup.AddDatum(ItemDatumFactory.MakeDatum(fields.QualityMaterial, MaterialQuality));
      info.AddDataGroup(statsGroup);

      ItemDataGroup categoryGroup = new ItemDataGroup();
      categoryGroup.AddDatum(ItemDatumFactory.MakeDatum(fields.WeaponType, displaySupport.WeaponTypeNames.NameByWeaponType(SkillType)));
      info.AddDataGroup(categoryGroup);

      ItemDataGroup valuesGroup = new ItemDataGroup();
      valuesGroup.AddDatum(ItemDatumFactory.MakeDatum(fields.Splendor, Splendor));
      valuesGroup.AddDatum(ItemDatumFactory.MakeDatum(fields.Price, Value()));
      info.AddDataGroup(valuesGroup);

      return info;
    }


    public ItemTextInfo GetTextInfoFormation()
    {
      // Shorter view for formations: accuracy, reach and the two qualities, then the category,
      // then a group headed by the formation field that holds kill power.
      ItemTextInfo info = new ItemTextInfo(DisplayName);
      IItemFieldTable fields = displaySupport.ItemFields;

      ItemDataGroup statsGroup = new ItemDataGroup();
      statsGroup.AddDatum(ItemDatumFactory.MakeDatum(fields.Accuracy, Accuracy));
      statsGroup.AddDatum(ItemDatumFactory.MakeDatum(fields.Reach, Reach));
      statsGroup.AddDatum(ItemDatumFactory.MakeDatum(fields.QualityCrafting, CraftingQuality));
      statsGroup.AddDatum(ItemDatumFactory.MakeDatum(fields.QualityMaterial, MaterialQuality));
      info.AddDataGroup(statsGroup);

      ItemDataGroup categoryGroup = new ItemDataGroup();
      categoryGroup.AddDatum(ItemDatumFactory.MakeDatum(fields.WeaponType, displaySupport.WeaponTypeNames.NameByWeaponType(SkillType)));
      info.AddDataGroup(categoryGroup);

      ItemDataGroup formationGroup = new ItemDataGroup(fields.Formation);
      formationGroup.AddDatum(ItemDatumFactory.MakeDatum(fields.FormationKillPower, FormationValues.KillPower));
      info.AddDataGroup(formationGroup);

      return info;
    }

    public ItemQuickInfo GetQuickInfo()
    {
      // Bypass difficulty and penalties reduction are passed as 0 for weapons.
      return new ItemQuickInfo(CraftingQuality, MaterialQuality, Splendor, 0, 0);
    }

    public ItemComparison CompareToEquipped(IEquipmentComparator comparator)
    {
      // Calls the weapon-specific method on the helper, so a caller that holds only an item still
      // reaches weapon handling; StoreItem and RemoveItem below work the same way.
      return comparator.CompareToWeapon(this);
    }

    public bool EquipItem(IItemEquipper equipper)
    {
      return equipper.EquipWeapon(this);
    }
    public void StoreItem(IItemStorer storer)
    {
      storer.StoreWeapon(this);
    }
    public void RemoveItem(IItemStorer storer)
    {
      storer.RemoveWeapon(this);
    }

    public IWeapon Clone()
    {
      // Rebuilds from the same data and shared references, so the clone recomputes its quality
      // differences and price multiplier from the current data.
      return new Weapon(weaponData, qualitySettings, displaySupport);
    }

    private void InitPriceMultiplier()
    {
      IPriceMultiplierEvaluator priceMultiplierEvaluator = weaponData.BasicData.PriceMultiplierEvaluator;
      // The item's price evaluator gives one factor for each quality difference and one for
      // splendor; PriceUtils merges the three into the single cached multiplier.
      float materialsMultiplier = priceMultiplierEvaluator.CalculateQualityMultiplier(materialQualityDifference);
      float craftingMultiplier = priceMultiplierEvaluator.CalculateQualityMultiplier(craftingQualityDifference);
      float splendorMultiplier = priceMultiplierEvaluator.CalculateSplendorMultiplier(Splendor);

      priceMultiplier = PriceUtils.CombinePriceMultipliers(new float[] { materialsMultiplier, craftingMultiplier, splendorMultiplier });
    }
  }
}
