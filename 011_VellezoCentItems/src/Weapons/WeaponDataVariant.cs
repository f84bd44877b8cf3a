/*
 * Weapon definition asset that copies a parent WeaponData and adjusts some of its stats. Accuracy,
 * anti-armor, both qualities, the damage range and reach add a local diff to the parent's value.
 * Soft spot, stance damage, strength divisor, formation values and skill type pass through
 * unchanged. The parent may itself be a variant, so diffs add up along the chain, and every read
 * goes back to the parent at call time.
 */
using UnityEngine;
using Vellezo.Cent.Items.Quality;
using Vellezo.Cent.Common.Utils;
using Vellezo.Cent.Items.Weapons.Formation;

namespace Vellezo.Cent.Items.Weapons
{
  [CreateAssetMenu(fileName = "Variant Weapon", menuName = "Cent/Items/Weapon Variant")]
  public class WeaponDataVariant : WeaponData
  {
    [Header("Parent")]

    [SerializeField]
    [Tooltip("Weapon used as template for this item")]
    private WeaponData parent = null;


    [Header("Basic Item")]

    [SerializeField]
    private BasicItemDataVariant basicData = null;

    [Header("Weapon category")]

    [SerializeField]
    [Tooltip("Alteration to the Reach of the parent")]
    private int diffReach = default(int);

    [SerializeField]
    [Tooltip("Alteration to the Accuracy of the parent")]
    private int diffAccuracy = default(int);


    [Header("Damage")]

    [SerializeField]
    [Tooltip("Alteration to the Min Damage of the parent")]
    private int diffDamageMin = default(int);

    [SerializeField]
    [Tooltip("Alteration to the Max Damage of the parent")]
    private int diffDamageMax = default(int);

    [SerializeField]
    [Tooltip("Alteration to the Anti Armor of the parent")]
    private int diffAntiArmor = default(int);


    [Header("Quality")]

    [SerializeField]
    [Tooltip("Alteration to the Material Quality of the parent")]
    private int diffMaterialQuality = default(int);

    [SerializeField]
    [Tooltip("Alteration to the Crafting Quality of the parent")]
    private int diffCraftingQuality = default(int);

    public override IBasicItemData BasicData
    {
      get { return basicData; }
    }


    public override int Accuracy
    {
      // Example chain: a standard weapon has Accuracy 10, variant A adds diffAccuracy +2, and
      // variant B, whose parent is A, adds -5, so B reports 7.
      get { return parent.Accuracy + diffAccuracy; }
    }

    public override int SoftSpotModifier
    {
      get { return parent.SoftSpotModifier; }
    }

    public override int AntiArmor
    {
      get { return parent.AntiArmor + diffAntiArmor; }
    }

    public override int CraftingQuality
    {
      get { return parent.CraftingQuality + diffCraftingQuality; }
    }

    public override int MaterialQuality
    {
      // Not clamped here. Weapon later measures this value against the variant's benchmark, which
      // is the parent's; a parent base quality of 5 with diffMaterialQuality 2 gives 7.
      get { return parent.MaterialQuality + diffMaterialQuality; }
    }

    public override int DamageMin
    {
      get { return parent.DamageMin + diffDamageMin; }
    }

    public override int DamageMax
    {
      get { return parent.DamageMax + diffDamageMax; }
    }

    public override int StanceDamageMin
    {
      get { return parent.StanceDamageMin; }
    }

    public override int StanceDamageMax
    {
      get { return parent.StanceDamageMax; }
    }

    public override int StrengthDivisor
    {
      get { return parent.StrengthDivisor; }
    }

    public override int Reach
    {
      get { return parent.Reach + diffReach; }
    }

    public override FormationEfficacy FormationValues
    {
      get { return parent.FormationValues; }
    }

    public override WeaponSkillType SkillType
    {
      get { return parent.SkillType; }
    }

    /// <summary>
    /// Links the embedded basic data to the parent's on each load, because that link is not
    /// serialized; without it, fallback and inherited basic-data reads have no parent.
    /// </summary>
    private void OnEnable()
    {
      basicData.InitParent(parent.BasicData);
    }

    private void OnValidate()
    {
    }
  }
}
