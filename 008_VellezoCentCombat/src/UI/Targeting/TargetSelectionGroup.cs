/*
 * Coordinates a list of target selectors so that a fighter gets picked whenever none is chosen and
 * one is loaded, and forwards each choice through TargetSelected. Awake subscribes to every
 * selector. When a selector loads while no target is set, or when the current target is unloaded,
 * the first selector with a fighter is switched on, and that raises Selected in turn.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Vellezo.Cent.Combat.Fighters;
using Vellezo.Cent.Common.UI;
using UnityEngine;

namespace Vellezo.Cent.Combat.UI.Targeting {
  public class TargetSelectionGroup : MonoBehaviour
  {
    [SerializeField] private List<TargetSelector> targetSelectors;
    [SerializeField] private CanvasGroup canvasGroup;

    public event EventHandler<TargetSelectedEventArgs> TargetSelected;

    public IFighter CurrentTarget { get; private set; }

    public void Show()
    {
      // The group is shown only when there are at least two fighters to choose from; with one or
      // none, this call leaves the group as it was.
      int filledSelectors = targetSelectors.Count(ts => ts.HasFighter);
      if(filledSelectors > 1)
      {
        CanvasGroupManipulator.Show(canvasGroup);
      }
    }

    public void Hide()
    {
      CanvasGroupManipulator.Hide(canvasGroup);
    }

    private void Awake()
    {
      foreach(TargetSelector ts in targetSelectors)
      {
        ts.Selected += Ts_Selected;
        ts.LoadedWhenUnselected += Ts_LoadedOnUnselected;
      }
    }

    private void Ts_LoadedOnUnselected(object sender, EventArgs e)
    {
      if (CurrentTarget == null)
      {
        PromptSelection();
      }
    }

    private void Ts_Selected(object sender, TargetSelectedEventArgs e)
    {
      // A null target comes from an unload. It is forwarded first; selecting the first loaded
      // fighter then sets the toggle on, which raises Selected again with the new target.
      CurrentTarget = e.Target;
      TargetSelected?.Invoke(sender, e);
      if (CurrentTarget == null)
      {
        PromptSelection();
      }
    }

    private void PromptSelection()
    {
      // Selectors are checked in list order, and HasFighter needs InitFighterUI to have run on
      // each one. If no fighter is loaded, nothing is switched on and CurrentTarget stays null.
      TargetSelector selectorToTrigger = targetSelectors.FirstOrDefault(ts => ts.HasFighter);
      if (selectorToTrigger != null)
      {
        selectorToTrigger.SetToOn();
      }
    }

    private void OnValidate() 
    {
      Debugs.CheckIsFilled(canvasGroup);
    }
  }
}
