using Vellezo.Cent.Combat.Formation.Battalions;
using Vellezo.Cent.Combat.Formation.Battalions.Stats;
using Vellezo.Cent.Common.Utils;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace Vellezo.Cent.Combat.Formation.UI.Battalions {
  /// <summary>
  /// Displays a <see cref="Cohesiveness"/> object that is FrontLow and bonuses/maluses when
  /// <see cref="Cohesiveness.Front"/> changes
  /// </summary>
  public class WeaponFrontDefenseDisplay : MonoBehaviour {
    #region INSPECTOR

    [SerializeField]
    [Tooltip("Image shown when the bonus is active")]
    private Image imgBonus = default;

    [SerializeField]
    [Tooltip("Image shown when the bonus is denied")]
    private Image imgBonusDenied = default;

    [SerializeField]
    [Tooltip("Image shown when the condition of the formation is so bad, " +
        "the main weapon of the formation determines a penalty instead of a bonus")]
    private Image imgBonusMalus = default;

    [SerializeField]
    private TMP_Text txtBonus = default;

    #endregion


    private Cohesiveness cohesiveness;
    private float frontDefenseMultiplier;
    /// <summary>
    /// Starts true so that front changes arriving before a weapon is loaded change nothing.
    /// </summary>
    private bool isUnfitWeapon = true; // there is no weapon multiplier at all

    /// <summary>
    /// Connect the display with a battalion
    /// </summary>
    /// <param name="battalion"></param>
    public void LoadBattalion(Battalion battalion) {
      // The multiplier is read before subscribing; this also hides the whole display for weapons
      // with no multiplier.
      SetMultiplierText(
        battalion.Unit.Inventory.GetWeapon().FormationValues.FrontDefenseMultiplier);
      cohesiveness = battalion.BattalionStats.Cohesiveness;
      RefreshFront();

      cohesiveness.FrontChanged += Cohesiveness_FrontChanged;
    }

    /// <summary>
    /// Revert the connection of the display with the battalion
    /// </summary>
    public void UnloadBattalion() {
      cohesiveness.FrontChanged -= Cohesiveness_FrontChanged;
      txtBonus.SetText(string.Empty);
      cohesiveness = null;
    }

    private void Cohesiveness_FrontChanged(object sender,
                                           Common.General.ValueChangeEventArgs<int> e) {
      RefreshFront();
    }

    /// <summary>
    /// Update the image and text elements of the GameObject
    /// </summary>
    private void RefreshFront() {
      // Without a multiplier the object is inactive and its images are left as they are.
      if (isUnfitWeapon) { // there are no multipliers
        return; // discard
      }

      // Exactly one image shows: the bonus when the front is not low, denied when low but not in
      // danger, and malus in danger, assuming danger only occurs with a low front.
      imgBonus.gameObject.SetActive(!cohesiveness.IsFrontLow);
      imgBonusDenied.gameObject.SetActive(cohesiveness.IsFrontLow && !cohesiveness.IsFrontDanger);
      imgBonusMalus.gameObject.SetActive(cohesiveness.IsFrontDanger);
      // The percentage text is visible only alongside the active bonus image.
      txtBonus.gameObject.SetActive(imgBonus.gameObject.activeSelf);
    }

    /// <summary>
    /// Disable/Enable the display if there is a Multiplier element in the weapon
    /// </summary>
    /// <param name="weaponMultiplier"></param>
    private void SetMultiplierText(float weaponMultiplier) {
      // Approximately avoids treating float noise around 1 as a real multiplier.
      if (Mathf.Approximately(weaponMultiplier, 1f)) { // the value is 1, no multiplier!
        isUnfitWeapon = true;
      } else {
        // discount 1 from the weapon value to access the multiplier. Display computation
        isUnfitWeapon = false;
        // For example, a multiplier of 1.25 is shown as a signed +25 percent and 0.8 as -20
        // percent.
        txtBonus.SetText(ReadableValue.ReadablePercentage(weaponMultiplier - 1f, true));
      }

      // The display is shown only when the weapon actually modifies front defense.
      gameObject.SetActive(!isUnfitWeapon);
    }

    private void OnValidate() {
    }
  }
}
