/*
 * Weapon definition asset whose stats are all entered in the inspector and returned unchanged.
 * Identity, pricing and quality benchmark live in the embedded BasicItemData, and both quality
 * values come from that benchmark. Assets are created from the Cent/Items menu and can act as the
 * parent of a WeaponDataVariant.
 */
using UnityEngine;
using Vellezo.Cent.Items;
using Vellezo.Cent.Common.Utils;
using Vellezo.Cent.Items.Utils;
using Vellezo.Cent.Items.Weapons.Formation;

namespace Vellezo.Cent.Items.Weapons
{
  [CreateAssetMenu(fileName = "Standard Weapon", menuName = "Cent/Items/Weapon Standard")]
  public class WeaponDataStandard : WeaponData
  {
    [SerializeField]
    private BasicItemData basicData = null;

    [Header("Weapon category")]

    [SerializeField]
    private WeaponSkillType skillType = default;

    [SerializeField]
    [Range(0, 6)]
    private int reach = 0;      // Factor, balanced between 1 and 5

    [SerializeField]
    private int accuracy = 0;

    [SerializeField]
    private int softSpotModifier = 0;


    [Header("Damage")]

    [SerializeField]
    private int damageMin;

    [SerializeField]
    private int damageMax;

    [SerializeField]
    private int antiArmor;  // Anti armor, penetration capacity aginst certain armors, between 100 and 2000

    [Space]

    [SerializeField]
    private int stanceDamageMin;

    [SerializeField]
    private int stanceDamageMax;

    [Space]

    [SerializeField]
    private int strengthDivisor;


    [Header("Formation")]

    [SerializeField]
    private FormationEfficacy formationValues;


    public override IBasicItemData BasicData
    {
      get { return basicData; }
    }

    public override WeaponSkillType SkillType
    {
      get { return skillType; }
    }

    public override int Reach
    {
      get { return reach; }
    }

    public override int Accuracy
    {
      get { return accuracy; }
    }
    public override int SoftSpotModifier
    {
      get { return softSpotModifier; }
    }

    public override int DamageMin
    {
      get { return damageMin; }
    }

    public override int DamageMax
    {
      get { return damageMax; }
    }

    public override int AntiArmor
    {
      get { return antiArmor; }
    }

    public override int StanceDamageMin
    {
      get { return stanceDamageMin; }
    }

    public override int StanceDamageMax
    {
      get { return stanceDamageMax; }
    }

    public override int StrengthDivisor
    {
      get { return strengthDivisor; }
    }

    /// <summary>
    /// Material and crafting quality both return the benchmark's base quality, so a standard weapon
    /// always reports them as equal; only a variant's diffs can make them differ.
    /// </summary>
    public override int MaterialQuality
    {
      get { return basicData.QualityBenchmark.BaseQuality; }
    }
    public override int CraftingQuality
    {
      get { return basicData.QualityBenchmark.BaseQuality; }
    }

    public override FormationEfficacy FormationValues
    {
      get { return formationValues; }
    }

    /// <summary>
    /// Passes the asset name to the embedded data's own validation when Unity validates this asset
    /// in the editor.
    /// </summary>
    private void OnValidate()
    {
      basicData.OnValidate(name);
    }
  }
}
