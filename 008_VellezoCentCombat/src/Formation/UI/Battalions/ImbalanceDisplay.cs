/*
 * Shows a battalion's current imbalance, a popup for each change, and warning icons when the value
 * leaves its bounds. LoadImbalance draws the starting value with a zero variation, then
 * subscribes. Each ImbalanceChanged event redraws the text and picks the icons from the amount out
 * of bounds and the size of the change. It then launches a popup with that change.
 */
using Vellezo.Cent.Characters.UI;
using Vellezo.Cent.Combat.Formation.Battalions.Stats;
using Vellezo.Cent.Common.Utils;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace Vellezo.Cent.Combat.Formation.UI.Battalions {
  /// <summary>
  /// Displays the current imbalance value of a battalion
  /// </summary>
  public class ImbalanceDisplay : MonoBehaviour {
    #region INSPECTOR

    [SerializeField]
    private TMP_Text txtImbalance = default;

    [SerializeField]
    [Tooltip("Icon shown when imbalance is outside of normal values")]
    private Image imgImbalanceOutOfBounds = default;

    [SerializeField]
    [Tooltip("Icon shown when imbalance is going dangerously out of control")]
    private Image imgImbalanceDanger = default;

    [SerializeField]
    private StatVariationPopupProducer popupProducer = default;

    #endregion


    private Imbalance currentImbalance;

    /// <summary>
    /// Connect the display with a battalion
    /// </summary>
    /// <param name="imbalance"></param>
    public void LoadImbalance(Imbalance imbalance) {
      currentImbalance = imbalance;
      // A zero variation sends CheckOutOfBounds to its last branch, so the danger icon starts
      // hidden and the out-of-bounds icon shows whenever the excess is non-zero.
      RefreshImbalance(0);

      currentImbalance.ImbalanceChanged += CurrentImbalance_ImbalanceChanged;
    }

    /// <summary>
    /// Only called when loaded data instance removed from the dictionary.
    /// Revert the connection of the display with the battalion
    /// </summary>
    public void UnloadImbalance() {
      currentImbalance.ImbalanceChanged -= CurrentImbalance_ImbalanceChanged;
      currentImbalance = null;
    }


    private void CurrentImbalance_ImbalanceChanged(object sender, int variation) {
      RefreshImbalance(variation);
      popupProducer.ProducePopup(variation);
    }

    /// <summary>
    /// Danger is shown when the excess and the change have the same sign and the excess is larger
    /// than this change alone. For example, an excess of 3 after a variation of +2 gives 3 - 2 = 1
    /// &gt; 0, so the danger icon shows, while an excess of 2 after +5 gives -3, so only the
    /// out-of-bounds icon shows.
    /// </summary>
    private void CheckOutOfBounds(int variation) {
      int exceedingAmount = currentImbalance.AmountOutOfBounds();

      if (variation > 0 && exceedingAmount > 0) { // exceeding in negative
        bool danger = exceedingAmount - variation > 0;
        imgImbalanceOutOfBounds.gameObject.SetActive(!danger);
        imgImbalanceDanger.gameObject.SetActive(danger);
      } else if (variation < 0 && exceedingAmount < 0) { // exceeding in positive
        bool danger = exceedingAmount - variation < 0;
        imgImbalanceOutOfBounds.gameObject.SetActive(!danger);
        imgImbalanceDanger.gameObject.SetActive(danger);
      } else { // within bounds
        imgImbalanceOutOfBounds.gameObject.SetActive(exceedingAmount != 0);
        imgImbalanceDanger.gameObject.SetActive(false);
      }
    }

    private void RefreshImbalance(int variation) {
      txtImbalance.text = ReadableValue.NumberToString(currentImbalance.CurrentImbalance, true);
      CheckOutOfBounds(variation);
    }

    private void OnValidate() {
    }
  }
}
