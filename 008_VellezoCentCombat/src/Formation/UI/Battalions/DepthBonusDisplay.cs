using Vellezo.Cent.Combat.Formation.Battalions;
using Vellezo.Cent.Common.Utils;
using TMPro;
using UnityEngine;

namespace Vellezo.Cent.Combat.Formation.UI.Battalions {
  /// <summary>
  /// Displays the bonus a battalion has due to its maximum depth
  /// </summary>
  public class DepthBonusDisplay : MonoBehaviour {
    #region INSPECTOR

    [SerializeField]
    private TMP_Text txtBonus = default;

    #endregion


    /// <summary>
    /// Connect the display with a battalion
    /// </summary>
    /// <param name="side"></param>
    public void LoadSide(FormationSide side) {
      // there's a bonus (could be negative)
      if (side.DepthAdjustment != 0) {
        gameObject.SetActive(true);
        // For example, an adjustment of -2 is shown as a signed number and 3 as a signed positive
        // one.
        txtBonus.SetText(ReadableValue.NumberToString(side.DepthAdjustment, true));
      } else { // there isn't adjustment
        gameObject.SetActive(false);
      }
    }

    /// <summary>
    /// Only called when loaded data instance removed from the dictionary
    /// </summary>
    public void UnloadSide() {
    }

    private void OnValidate() {
    }
  }
}
