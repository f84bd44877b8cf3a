using Vellezo.Cent.Characters.UI;
using Vellezo.Cent.Combat.Formation.Battalions.Stats;
using Vellezo.Cent.Common.Utils;
using TMPro;
using UnityEngine;

namespace Vellezo.Cent.Combat.Formation.UI.Battalions {
  /// <summary>
  /// Displays the current determination associated with a battalion
  /// </summary>
  public class DeterminationDisplay : MonoBehaviour {
    #region INSPECTOR

    [SerializeField]
    private TMP_Text txtDetermination = default;

    [Space(10f)]
    [SerializeField]
    private StatVariationPopupProducer popupProducer = default;

    #endregion


    private Determination currentDetermination;

    /// <summary>
    /// Connect the display with a battalion
    /// </summary>
    /// <param name="determination"></param>
    public void LoadDetermination(Determination determination) {
      // Subscribes once per load; unload before loading another determination to avoid duplicate
      // popups.
      currentDetermination = determination;
      // The initial refresh writes the text without producing a popup.
      RefreshDetermination();

      currentDetermination.DeterminationChanged += CurrentDetermination_DeterminationChanged;
    }

    /// <summary>
    /// Only called when loaded data instance removed from the dictionary.
    /// Revert the connection of the display with the battalion
    /// </summary>
    public void UnloadDetermination() {
      currentDetermination.DeterminationChanged -= CurrentDetermination_DeterminationChanged;
      currentDetermination = null;
    }


    private void CurrentDetermination_DeterminationChanged(object sender, int variation) {
      RefreshDetermination();
      // The text is refreshed before the popup so both reflect the same new value.
      popupProducer.ProducePopup(variation);
    }

    private void RefreshDetermination() {
      // Unlike the difference display, this value is written without a forced sign.
      txtDetermination.text =
        ReadableValue.NumberToString(currentDetermination.CurrentDetermination);
    }

    private void OnValidate() {
    }
  }
}
