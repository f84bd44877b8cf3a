/*
 * Binds one speed factor tracker at a time to the speed slider and the remaining actions display.
 * LoadSpeedFactor sets the slider's start value, hides the actions display and subscribes to three
 * tracker events. UnloadSpeedFactor removes those handlers and clears the reference. Resets and
 * consumed actions refresh the count from the tracker's RoundActions, while a speed change runs a
 * coroutine that animates its steps in turn.
 */
using System.Collections;
using Vellezo.Cent.Combat.Fighters.Speed;
using Vellezo.Cent.Common.UI;
using Vellezo.Cent.Common.Utils;
using UnityEngine;

namespace Vellezo.Cent.Combat.UI.Speed
{
  public class RoundSpeedDisplay : MonoBehaviour
  {
    [SerializeField] private SpeedFactorSlider slider;
    [SerializeField] private RemainingActionsDisplay remainingActionsDisplay;

    private SpeedFactorTracker currentSpeedTracker;
    private bool updatingSpeedFactor;

    public SpeedFactorTracker CurrentSpeedTracker
    {
      get { return currentSpeedTracker; }
    }

    /// <summary>
    /// Loading again without UnloadSpeedFactor in between adds the handlers a second time, so each
    /// event would be handled twice.
    /// </summary>
    public void LoadSpeedFactor(SpeedFactorTracker speedTracker)
    {
      currentSpeedTracker = speedTracker;

      slider.SetInitialSpeedFactor(speedTracker.SpeedFactorCurrent);
      remainingActionsDisplay.HideImmediately();

      currentSpeedTracker.SpeedChanged += CurrentSpeedTracker_SpeedChanged;
      currentSpeedTracker.ActionsReset += CurrentSpeedTracker_ActionsReset;
      currentSpeedTracker.ActionsConsumed += CurrentSpeedTracker_ActionsConsumed;
    }

    public void UnloadSpeedFactor()
    {
      currentSpeedTracker.SpeedChanged -= CurrentSpeedTracker_SpeedChanged;
      currentSpeedTracker.ActionsReset -= CurrentSpeedTracker_ActionsReset;
      currentSpeedTracker.ActionsConsumed -= CurrentSpeedTracker_ActionsConsumed;

      currentSpeedTracker = null;
    }

    private void CurrentSpeedTracker_SpeedChanged(object sender, SpeedChangedEventArgs speedChangedData)
    {
      StartCoroutine(UpdateSpeedTracker(speedChangedData.SpeedChangeInfo));
    }

    private void CurrentSpeedTracker_ActionsReset(object sender, System.EventArgs e)
    {
      remainingActionsDisplay.SetDefaultActionsPerRound(currentSpeedTracker.RoundActions);
    }

    private void CurrentSpeedTracker_ActionsConsumed(object sender, int e)
    {
      // The event's int is ignored; the count shown is read from the tracker's RoundActions.
      remainingActionsDisplay.ActionsConsumed(currentSpeedTracker.RoundActions);
    }

    private IEnumerator UpdateSpeedTracker(SpeedChangedInfo speedChangeInfo)
    {
      updatingSpeedFactor = true;

      // Each step is yielded so the steps play in sequence: the variation popup after the initial
      // pause, then the slide to the new speed, then the actions blink only if the count changed,
      // then a second slide to the truncated speed if a limit was passed.
      yield return StartCoroutine(slider.DisplaySpeedFactorVariation(speedChangeInfo.Variation));
      yield return StartCoroutine(slider.SetNewSpeedFactor(speedChangeInfo.SpeedAfterChange));

      if (speedChangeInfo.ActionsVariation != 0)
      {
        yield return StartCoroutine(remainingActionsDisplay.AlterBySpeed(currentSpeedTracker.RoundActions, speedChangeInfo.ActionsVariation));       
      }

      if(speedChangeInfo.IsSpeedTruncated)
      {
        yield return StartCoroutine(slider.SetNewSpeedFactor(speedChangeInfo.SpeedAfterTruncate, true));
      }

      updatingSpeedFactor = false;
    }

    private void OnValidate() 
    {
      Debugs.CheckIsFilled(slider);
      Debugs.CheckIsFilled(remainingActionsDisplay);
    }
  }
}
