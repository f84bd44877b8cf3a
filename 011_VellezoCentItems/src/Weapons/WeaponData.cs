/*
 * Abstract asset type through which every weapon definition exposes its stats as IWeaponData.
 * WeaponDataStandard stores the values itself, WeaponDataVariant derives them from a parent
 * WeaponData, and Weapon reads them without knowing which one it has.
 */
using UnityEngine;
using Vellezo.Cent.Items;
using Vellezo.Cent.Common.Utils;
using Vellezo.Cent.Items.Utils;
using Vellezo.Cent.Items.Weapons.Formation;

namespace Vellezo.Cent.Items.Weapons
{
  public  abstract class WeaponData : ScriptableObject, IWeaponData
  {

    /// <summary>
    /// Subclasses return either a stored BasicItemData or a parent-linked BasicItemDataVariant;
    /// Weapon takes name, icons, price and quality benchmark from here.
    /// </summary>
    public abstract IBasicItemData BasicData { get; }

    public abstract int Accuracy { get; }
    public abstract int SoftSpotModifier { get; }
    public abstract int AntiArmor { get; }
    public abstract int CraftingQuality { get; }
    public abstract int MaterialQuality { get; }

    public abstract int DamageMin { get;  }
    public abstract int DamageMax { get; }
    public abstract int StanceDamageMin { get; }
    public abstract int StanceDamageMax { get; }

    public abstract int StrengthDivisor { get; }

    public abstract int Reach { get; }
    public abstract FormationEfficacy FormationValues { get; }
    public abstract WeaponSkillType SkillType { get; }
  }
}
