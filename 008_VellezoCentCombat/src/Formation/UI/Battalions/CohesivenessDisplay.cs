using Vellezo.Cent.Characters.UI;
using Vellezo.Cent.Combat.Formation.Battalions.Stats;
using Vellezo.Cent.Common.UI;
using UnityEngine;

namespace Vellezo.Cent.Combat.Formation.UI.Battalions {
  /// <summary>
  /// Displays the current and maximum cohesion and front integrity
  /// </summary>
  public class CohesivenessDisplay : MonoBehaviour {
    #region INSPECTOR

    [SerializeField]
    private CurrentMaxDisplay cohesionDisplay = default;

    [SerializeField]
    private CurrentMaxDisplay frontDisplay = default;

    [Header("Popup producers")]

    [SerializeField]
    private StatVariationPopupProducer cohesivenessPopupProducer = default;

    [SerializeField]
    private StatVariationPopupProducer frontPopupProducer = default;

    [Header("Animators")]

    [SerializeField]
    private Animator cohesionCurrAnimator = default;

    [SerializeField]
    private Animator frontMaxAnimator = default;

    #endregion


    private int launchHash = Animator.StringToHash("Launch");

    private Cohesiveness currentCohesiveness;


    /// <summary>
    /// Mirror for the current and maximum values
    /// </summary>
    /// <param name="cohesiveness"></param>
    public void LoadCohesiveness(Cohesiveness cohesiveness) {
      // The events are subscribed once per load, so a second load without an unload first would
      // double every popup and animation; unload before loading another instance.
      currentCohesiveness = cohesiveness;
      cohesionDisplay.SetCurrentValue(currentCohesiveness.Cohesion);
      cohesionDisplay.SetMaxValue(currentCohesiveness.MaxCohesion);

      frontDisplay.SetCurrentValue(currentCohesiveness.Front);
      frontDisplay.SetMaxValue(currentCohesiveness.MaxFront);

      // Handlers are attached only after the initial values are written, so the first display
      // never produces a popup.
      currentCohesiveness.CohesionChanged += CurrentCohesiveness_CohesionChanged;
      currentCohesiveness.FrontChanged += CurrentCohesiveness_FrontChanged;
    }

    /// <summary>
    /// Revert mirror for the current <see cref="Cohesiveness"/>
    /// </summary>
    public void UnloadCohesiveness() {
      // Calling this with nothing loaded throws, since currentCohesiveness is then null.
      currentCohesiveness.CohesionChanged -= CurrentCohesiveness_CohesionChanged;
      currentCohesiveness.FrontChanged -= CurrentCohesiveness_FrontChanged;
      currentCohesiveness = null;
    }

    /// <summary>
    /// Updates the displayed cohesion value and animates it
    /// </summary>
    /// <param name="sender"><see cref="Cohesiveness"/></param>
    /// <param name="e"></param>
    private void CurrentCohesiveness_CohesionChanged(object sender,
        Common.General.ValueChangeEventArgs<int> e) {
      // changing of values
      cohesionDisplay.SetCurrentValue(currentCohesiveness.Cohesion);
      // The popup shows the change reported by the event, not the difference between displayed
      // values.
      cohesivenessPopupProducer.ProducePopup(e.AllottedChange);
      // A cohesion change can move the maximum front, which is why the front maximum is refreshed
      // and animated here rather than in the front handler.
      frontDisplay.SetMaxValue(currentCohesiveness.MaxFront);
      // animations
      cohesionCurrAnimator.SetTrigger(launchHash);
      frontMaxAnimator.SetTrigger(launchHash);
    }

    /// <summary>
    /// Updates the displayed front value and animates it
    /// </summary>
    /// <param name="sender"><see cref="Cohesiveness"/></param>
    /// <param name="e"></param>
    private void CurrentCohesiveness_FrontChanged(object sender,
        Common.General.ValueChangeEventArgs<int> e) {
      frontDisplay.SetCurrentValue(currentCohesiveness.Front); // the value
      frontPopupProducer.ProducePopup(e.AllottedChange);
    }

    private void OnValidate() {
    }
  }
}
