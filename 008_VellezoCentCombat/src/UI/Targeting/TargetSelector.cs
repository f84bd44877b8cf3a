/*
 * Turns a toggle into a choice of the fighter shown by one FighterUI, raising Selected with that
 * fighter when the toggle turns on. It follows the FighterUI's load and unload events. Loading
 * shows the selector and either re-announces the selection or asks the group to pick. Unloading
 * announces a null target if this selector was selected, then hides it.
 */
using System;
using Vellezo.Cent.Combat.Fighters;
using Vellezo.Cent.Common.UI;
using UnityEngine;
using UnityEngine.UI;

namespace Vellezo.Cent.Combat.UI.Targeting 
{
  [RequireComponent(typeof(Toggle))]
  public class TargetSelector : MonoBehaviour
  {
    [SerializeField] private CanvasGroup canvasGroup;

    private Toggle toggle;
    private FighterUI fighterUI;

    public event EventHandler<TargetSelectedEventArgs> Selected;
    public event EventHandler LoadedWhenUnselected;

    public void InitFighterUI(FighterUI fighterUI)
    {
      if (this.fighterUI != null)
      {
        this.fighterUI.Loaded -= FighterUI_Loaded;
        this.fighterUI.Unloaded -= FighterUI_Unloaded;
      }

      this.fighterUI = fighterUI;
      // The listener reads this.fighterUI when it fires, so it reports the fighter UI set most
      // recently.
      toggle.onValueChanged.AddListener((on) => {this.SelectTarget(on, this.fighterUI); });

      this.fighterUI.Loaded += FighterUI_Loaded;
      this.fighterUI.Unloaded += FighterUI_Unloaded;
    }

    public bool HasFighter 
    {
      get { return fighterUI.CurrentFighter != null; }
    }

    public void SetToOn()
    {
      toggle.isOn = true;
    }

    private void Awake() 
    {
      toggle = GetComponent<Toggle>();
      CanvasGroupManipulator.Hide(canvasGroup);
    }

    private void FighterUI_Loaded(object sender, EventArgs e)
    {
      CanvasGroupManipulator.Show(canvasGroup);
      if (toggle.isOn)
      {
        // Raised by hand because the toggle is already on, so it fires no value change for the new
        // fighter.
        SelectTarget(true, fighterUI);
      }
      else
      {
        LoadedWhenUnselected?.Invoke(this, null);
      }
    }

    private void FighterUI_Unloaded(object sender, EventArgs e)
    {
      if (toggle.isOn)
      {
        Selected?.Invoke(this, new TargetSelectedEventArgs(null));
      }
      CanvasGroupManipulator.Hide(canvasGroup);
    }

    private void SelectTarget(bool isOn, FighterUI fighterUI)
    {
      // Only a switch to on raises Selected; a switch to off raises nothing.
      if (isOn)
      {
        Selected?.Invoke(this, new TargetSelectedEventArgs(fighterUI.CurrentFighter));
      }
    }

    private void OnValidate() 
    {
      Debugs.CheckIsFilled(canvasGroup);
    }
  }
}
