using Vellezo.Cent.Combat.Formation.Battalions.Stats;
using Vellezo.Cent.Common.Utils;
using TMPro;
using UnityEngine;

namespace Vellezo.Cent.Combat.Formation.UI.Battalions {
  /// <summary>
  /// Displays the current determination difference in battle between armies
  /// </summary>
  public class DeterminationDifferenceDisplay : MonoBehaviour {
    #region INSPECTOR

    [SerializeField]
    private TMP_Text txtDeterminationDifference = default;

    #endregion


    private DeterminationComparer currentComparer;

    /// <summary>
    /// Connect the display with a comparer
    /// </summary>
    /// <param name="comparer"></param>
    public void LoadComparer(DeterminationComparer comparer) {
      // One subscription per load; loading again without unloading would refresh twice per change.
      currentComparer = comparer;
      // Refreshing before subscribing makes the text correct immediately instead of waiting for
      // the first change.
      RefreshDifference();

      currentComparer.DeterminationChanged += CurrentComparer_DeterminationChanged;
    }

    /// <summary>
    /// Only called when loaded data instance removed from the dictionary.
    /// Revert the connection of the display with the comparer
    /// </summary>
    public void UnloadComparer() {
      // Throws if no comparer is loaded.
      currentComparer.DeterminationChanged -= CurrentComparer_DeterminationChanged;
      currentComparer = null;
    }

    private void CurrentComparer_DeterminationChanged(object sender, System.EventArgs e) {
      RefreshDifference();
    }

    private void RefreshDifference() {
      // The difference is shown signed, so which army leads is readable from the sign.
      txtDeterminationDifference.text =
        ReadableValue.NumberToString(currentComparer.Difference(), true);
    }

    private void OnValidate() {
    }
  }
}
