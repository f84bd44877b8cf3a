/*
 * Shows the actions left in the round in a text field, and a canvas group controls whether it is
 * visible. A reset writes the default count and shows the group. Each consumed action rewrites the
 * count, and at zero the group is hidden after a configured delay. A speed change pops up the
 * alteration and blanks the count for one blink. All waits come from the depiction settings asset.
 */
using System.Collections;
using Vellezo.Cent.Characters.UI;
using Vellezo.Cent.Common.UI;
using Vellezo.Cent.Common.Utils;
using Vellezo.Cent.Localization;
using TMPro;
using UnityEngine;

namespace Vellezo.Cent.Combat.UI.Speed
{
  public class RemainingActionsDisplay : MonoBehaviour
  {
    [SerializeField] private TMP_Text txtActions;
    [Header("Visibility")]
    [SerializeField] private CanvasGroup cgDisplay;
    [Header("Popup")]
    [SerializeField, Tooltip("Produces a popup showing alteration to the total number of actions available for a round")] private StatVariationPopupProducer actionsChangedBySpeedPopupProducer;
    [SerializeField] private LocalizableText popupText;
    [Header("Settings")]
    [SerializeField] private RoundSpeedDepictionConfiguration depictionSettings;

    public void HideImmediately()
    {
      CanvasGroupManipulator.Hide(cgDisplay);
    }

    public void SetDefaultActionsPerRound(int defaultActions)
    {
      txtActions.text = ReadableValue.NumberToString(defaultActions, false);
      CanvasGroupManipulator.Show(cgDisplay);
    }

    public void ActionsConsumed(int remainingActions)
    {
      txtActions.text = ReadableValue.NumberToString(remainingActions, false);
      if (remainingActions == 0)
      {
        // The coroutine runs on this component, so the display keeps showing 0 until
        // AdjustedDisappearingTime has passed and only then is hidden.
        StartCoroutine(Disappear());
      }
    }

    /// <summary>
    /// This is an iterator, so nothing in its body runs until a caller starts it as a coroutine. A
    /// caller that yields on it waits until the new count is shown.
    /// </summary>
    public IEnumerator AlterBySpeed(int actionsAvailable, int alteration)
    {
      LocalizationParameterSetter parameterSetter = new LocalizationParameterSetter(popupText.GetLocalizedText());
      parameterSetter.SetParam("PAR1", ReadableValue.NumberToString(alteration, true));

      actionsChangedBySpeedPopupProducer.ProducePopup(parameterSetter.Text);

      float blinkTime = depictionSettings.AdjustedBlinkTime;
      txtActions.text = string.Empty;
      yield return new WaitForSeconds(blinkTime);

      txtActions.text = ReadableValue.NumberToString(actionsAvailable, false);
    }

    private IEnumerator Disappear()
    {
      float disappearingTime = depictionSettings.AdjustedDisappearingTime;
      yield return new WaitForSeconds(disappearingTime);
      CanvasGroupManipulator.Hide(cgDisplay);
    }

    private void OnValidate() 
    {
      Debugs.CheckIsFilled(txtActions);
      Debugs.CheckIsFilled(cgDisplay);
      Debugs.CheckIsFilled(actionsChangedBySpeedPopupProducer);
      Debugs.CheckIsFilled(popupText);
      Debugs.CheckIsFilled(depictionSettings);
    }
  }
}
