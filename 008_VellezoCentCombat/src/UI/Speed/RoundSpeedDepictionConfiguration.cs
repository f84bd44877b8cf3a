/*
 * Settings asset that holds the raw timings of the round speed animation. Each timing is exposed
 * through a property that scales it with TimeHelper.TimeByCombatSpeed and the combat options
 * wrapper. The properties recompute on every read instead of caching, so each wait started by the
 * slider or the remaining actions display uses the value current at that moment. The scaled
 * results go to WaitForSeconds or serve as an animation duration, so they act as seconds.
 */
using Vellezo.Cent.Combat.Options;
using Vellezo.Cent.Combat.Utils;
using UnityEngine;

namespace Vellezo.Cent.Combat.UI.Speed
{
  public class RoundSpeedDepictionConfiguration : ScriptableObject, IRoundSpeedDepictionConfiguration
  {
    [Header("Speed Factor")]
    [SerializeField, Tooltip("How long it takes to show the change in Speed Factor")] private float speedFactorChangeDuration;
    [SerializeField, Tooltip("Pause before truncating the speed factor after it exceeded a limit")] private float pauseBeforeTruncation;
    [Header("Round Actions")]
    [SerializeField, Tooltip("Time to wait before the remaining actions display is hidden after reaching 0 actions")] private float disappearingTime;
    [SerializeField, Tooltip("How long the current actions value should blink when the amount of actions available changes because of Speed Factor")] private float blinkTime;
    [Header("General")]
    [SerializeField, Tooltip("The pause before showing the change in Speed Factor")] private float initialPause;
    [SerializeField, Tooltip("The pause at the end of the speed factor depiction")] private float finalPause;
    [Header("Options")]
    [SerializeField] private PrefCombatOptionsWrapper combatOptionsWrapper;

    public float AdjustedSpeedFactorChangeDuration 
    {
      // SpeedFactorSlider divides the slide distance by this value to get its movement rate, so a
      // slide of any length takes about this long.
      get { return TimeHelper.TimeByCombatSpeed(speedFactorChangeDuration, combatOptionsWrapper); }
    }

    public float AdjustedDisappearingTime
    {
      get { return TimeHelper.TimeByCombatSpeed(disappearingTime, combatOptionsWrapper); }
    }

    public float AdjustedBlinkTime
    {
      get { return TimeHelper.TimeByCombatSpeed(blinkTime, combatOptionsWrapper); }
    }

    public float AdjustedPauseBeforeTruncation
    {
      get { return TimeHelper.TimeByCombatSpeed(pauseBeforeTruncation, combatOptionsWrapper); }
    }

    public float AdjustedInitialPause
    {
      get { return TimeHelper.TimeByCombatSpeed(initialPause, combatOptionsWrapper); }
    }

    public float AdjustedFinalPause
    {
      get { return TimeHelper.TimeByCombatSpeed(finalPause, combatOptionsWrapper); }
    }
    
    private void OnValidate() 
    {
      Debugs.CheckIsFilled(combatOptionsWrapper);
    }
  }
}
