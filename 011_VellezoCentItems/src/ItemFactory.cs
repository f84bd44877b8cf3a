/*
 * Asset that builds runtime items from their data definitions and hands each new item the shared
 * references configured on the asset. Weapons and armor get the quality modifiers table and
 * display support; shields and ornaments get only display support.
 */
using UnityEngine;
using Vellezo.Cent.Items.Weapons;
using Vellezo.Cent.Items.Armors;
using Vellezo.Cent.Items.Shields;
using Vellezo.Cent.Items.Ornaments;
using Vellezo.Cent.Items.Quality;
using Vellezo.Cent.Items.Display;

namespace Vellezo.Cent.Items
{
  public class ItemFactory : ScriptableObject, IItemFactory
  {
    [SerializeField]
    private QualityModifiersTable qualityModifiers = null;

    [SerializeField]
    private ItemDisplaySupport itemDisplaySupport = null;

    public IWeapon MakeWeapon(IWeaponData data)
    {
      return new Weapon(data, qualityModifiers, itemDisplaySupport);
    }

    public IArmor MakeArmor(IArmorData data)
    {
      return new Armor(data, qualityModifiers, itemDisplaySupport);
    }

    public IShield MakeShield(IShieldData data)
    {
      return new Shield(data, itemDisplaySupport);
    }

    public IOrnament MakeOrnament(IOrnamentData data)
    {
      return new Ornament(data, itemDisplaySupport);
    }

    private void OnValidate()
    {
    }
  }
}
