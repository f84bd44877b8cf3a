/*
 * Raises TutorialRequested each time the action choice manager starts waiting for input, as long
 * as the combat options' tutorial option is enabled and the round is not a preliminary one.
 */
using System;
using Vellezo.Cent.Combat.UI.ActionChoice;
using Vellezo.Cent.Combat.Options;
using Vellezo.Cent.Common.Tutorial;
using UnityEngine;

namespace Vellezo.Cent.Combat.UI.Tutorial 
{
  public class TutorialTriggerCombat : MonoBehaviour, ITutorialTrigger
  {
    [SerializeField] private ActionChoiceManager actionChoiceManager;
    [SerializeField] private PrefCombatOptionsWrapper combatOptions;

    public event EventHandler TutorialRequested;

    private void Awake() 
    {
      // The subscription is made in Awake, so only input waits that start after this component
      // wakes are seen.
      actionChoiceManager.InputWaitingStarted += ActionChoiceManager_InputWaitingStarted;
    }

    private void ActionChoiceManager_InputWaitingStarted(object sender, ActionChoiceEventArgs e) 
    {
      bool tutorialHasAlreadyBeenShown = combatOptions.TutorialOption.IsEnabled();
      bool isNotPreliminaryRound = !e.IsPreliminaryRound;
      if (tutorialHasAlreadyBeenShown && isNotPreliminaryRound)
      {
        // Raised with null event data, so listeners get only the sender.
        TutorialRequested?.Invoke(this, null);
      }
    }

    private void OnValidate() {
      Debugs.CheckIsFilled(actionChoiceManager);
      Debugs.CheckIsFilled(combatOptions);
    }
  }
}
