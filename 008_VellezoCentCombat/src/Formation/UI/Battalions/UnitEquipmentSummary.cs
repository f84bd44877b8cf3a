/*
 * Fills two containers with item icons for a unit's inventory. Each helmet, torso armor and
 * leggings that is present gets an icon, then the weapon and, if present, the shield.
 * LoadInventory only adds icons and UnloadInventory only removes them by clearing both containers.
 * Each load should be paired with an unload before the next one, or icons from both inventories
 * would pile up.
 */
using Vellezo.Cent.Characters.Inventory.Formations;
using Vellezo.Cent.Common.UnityExtentions;
using Vellezo.Cent.Items.UI;
using UnityEngine;

namespace Vellezo.Cent.Combat.Formation.UI.Battalions {
  /// <summary>
  /// Display the representative equipment a battalion will have
  /// </summary>
  public class UnitEquipmentSummary : MonoBehaviour {
    #region INSPECTOR

    [SerializeField]
    [Tooltip("Contains the typical armor pieces worn by the unit")]
    private ContainerTransform armorContainer = default;

    [SerializeField]
    [Tooltip("Contains the typical weapon and shield worn by the unit")]
    private ContainerTransform armamentContainer = default;

    [SerializeField]
    [Tooltip("Prefab used to contain the icon of a piece of equipment")]
    private ItemSimpleIcon itemPrefab = default;

    #endregion


    /// <summary>
    /// Displays the icons of the armor used and of the armament
    /// </summary>
    /// <param name="inventory"></param>
    public void LoadInventory(UnitInventory inventory) {
      DisplayArmorPiece(inventory.GetHelmet());
      DisplayArmorPiece(inventory.GetTorsoArmor());
      DisplayArmorPiece(inventory.GetLeggings());

      // The weapon icon is instantiated first, so a shield icon, when there is one, follows it in
      // the armament container.
      var weaponIcon = Instantiate(itemPrefab, armamentContainer.Transform);
      weaponIcon.DisplayIcon(inventory.GetWeapon());

      var shield = inventory.GetShield();

      if (shield != null) {
        var shieldIcon = Instantiate(itemPrefab, armamentContainer.Transform);
        shieldIcon.DisplayIcon(shield);
      }
    }

    /// <summary>
    /// Destroy the icons of the armor and the armament
    /// </summary>
    public void UnloadInventory() {
      armorContainer.ClearContainer();
      armamentContainer.ClearContainer();
    }

    private void DisplayArmorPiece(Vellezo.Cent.Items.Armors.IArmor armorPiece) {
      // Missing armor pieces are skipped, so the armor container holds between zero and three
      // icons.
      if (armorPiece == null) {
        return;
      }

      var armorIcon = Instantiate(itemPrefab, armorContainer.Transform);
      armorIcon.DisplayIcon(armorPiece);
    }

    private void OnValidate() {
    }
  }
}
