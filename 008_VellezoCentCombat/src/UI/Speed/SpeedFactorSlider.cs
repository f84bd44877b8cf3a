/*
 * Animates the speed factor on a UI slider and a text label. Awake sets the slider range from the
 * configuration's action gain and loss limits. SetInitialSpeedFactor places the first value
 * directly. Later values slide from the last stored value over the adjusted change duration, with
 * an extra pause before a truncation. lastSpeedFactor is the start of each slide and is updated
 * only when a value is set exactly.
 */
using System.Collections;
using Vellezo.Cent.Characters.UI;
using Vellezo.Cent.Combat.Fighters.Speed;
using Vellezo.Cent.Common.Utils;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace Vellezo.Cent.Combat.UI.Speed
{
  public class SpeedFactorSlider : MonoBehaviour
  {
    [SerializeField] private Slider sldSpeed;
    [SerializeField] private TMP_Text txtSpeed;
    [SerializeField] private StatVariationPopupProducer speedVariationPopupProducer;
    [Header("Settings")]
    [SerializeField] private SpeedFactorConfiguration settings;
    [SerializeField] private RoundSpeedDepictionConfiguration depictionSettings;

    private int lastSpeedFactor;

    private void Awake() 
    {
      sldSpeed.maxValue = settings.LimitActionGain;
      sldSpeed.minValue = settings.LimitActionLose;
      this.lastSpeedFactor = settings.LimitActionGain - settings.LimitActionLose;
    }

    public void SetInitialSpeedFactor(int speedFactor)
    {
      SetSpeedFactor(speedFactor);
    }

    public IEnumerator DisplaySpeedFactorVariation(int variation)
    {
      yield return new WaitForSeconds(depictionSettings.AdjustedInitialPause);

      speedVariationPopupProducer.ProducePopup(variation);
    }    

    public IEnumerator SetNewSpeedFactor(int speedFactor, bool isTruncation = false)
    {
      if(isTruncation)
      {
        yield return new WaitForSeconds(depictionSettings.AdjustedPauseBeforeTruncation);
      }

      float changeDuration = depictionSettings.AdjustedSpeedFactorChangeDuration;
      float tempSpeedFactor = this.lastSpeedFactor;

      // The rate is distance over duration, so every slide lasts about the same time. For example,
      // sliding from 2 to -1 over 0.5 s gives 6 units per second, about 0.1 per frame at 60 frames
      // per second, so roughly 30 frames.
      float sliderMovementSpeed = Mathf.Abs(tempSpeedFactor - speedFactor) / changeDuration;
      while(!Mathf.Approximately(tempSpeedFactor, speedFactor))
      {
        // Unscaled delta time keeps the slide moving whatever Time.timeScale is set to.
        tempSpeedFactor = Mathf.MoveTowards(tempSpeedFactor, speedFactor, sliderMovementSpeed * Time.unscaledDeltaTime);
        sldSpeed.value = tempSpeedFactor;
        txtSpeed.text = ReadableValue.NumberToString(Mathf.RoundToInt(tempSpeedFactor), false);
        
        yield return null;
      }

      // Once the loop ends, this snaps to the exact integer and stores it as the start of the next
      // slide.
      SetSpeedFactor(speedFactor);
    }

    private void SetSpeedFactor(int speedFactor)
    {
      sldSpeed.value = speedFactor;
      txtSpeed.text = ReadableValue.NumberToString(speedFactor, false);
      this.lastSpeedFactor = speedFactor;
    }

    private void OnValidate() 
    {
      Debugs.CheckIsFilled(sldSpeed);
      Debugs.CheckIsFilled(txtSpeed);
      Debugs.CheckIsFilled(speedVariationPopupProducer);
      Debugs.CheckIsFilled(settings);
      Debugs.CheckIsFilled(depictionSettings);
    }
  }
}
