using Vellezo.Cent.Combat.Formation.Battalions;
using Vellezo.Cent.Common.Utils;
using TMPro;
using UnityEngine;

namespace Vellezo.Cent.Combat.Formation.UI.Battalions {
  /// <summary>
  /// Displays the bonus a battalion has due to being in high ground
  /// </summary>
  public class HighGroundDisplay : MonoBehaviour {
    #region INSPECTOR

    [SerializeField]
    private TMP_Text txtHighGround = default;

    #endregion


    /// <summary>
    /// Connect the display with a battalion
    /// </summary>
    /// <param name="side"></param>
    public void LoadSide(FormationSide side) {
      // Zero hides the object; negative values are shown, so high ground can also act as a
      // penalty.
      if (side.HighGround != 0) { // there's some bonus (could be negative)
        gameObject.SetActive(true);
        txtHighGround.SetText(ReadableValue.NumberToString(side.HighGround, true));
      } else { // there's no bonus
        gameObject.SetActive(false);
      }
    }

    private void OnValidate() {
    }
  }
}
