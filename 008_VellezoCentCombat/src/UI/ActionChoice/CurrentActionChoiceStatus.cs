/*
 * Holds the fighter, accessible actions and action runner for the current choice. It re-raises the
 * fighter's attitude changes and the runner's ActionStarting as its own events, with itself as
 * sender. ActionChoiceManager listens to those events instead of the fighter or runner directly.
 */
using Vellezo.Cent.Combat.Actions;
using Vellezo.Cent.Combat.Actions.Types;
using Vellezo.Cent.Combat.Fighters;
using System;
using System.Collections.Generic;

namespace Vellezo.Cent.Combat.UI.ActionChoice {
    public class CurrentActionChoiceStatus : ICurrentActionChoiceStatus {
        IFighter fighter;
        IEnumerable<ActionType> accessibleActions;
        IActionRunner actionRunner;
        
        public IFighter Fighter {
            get { return fighter; }
            // The handler is moved from the previous fighter's attitude status to the new one, so
            // only the latest fighter's changes reach AttitudeChanged.
            set {
                if (fighter != null) {
                    fighter.AttitudeStatus.AttitudeChanged -= Fighter_AttitudeChanged;
                }
                fighter = value;
                fighter.AttitudeStatus.AttitudeChanged += Fighter_AttitudeChanged;
            }
        }

        public IActionRunner ActionRunner {
            get { return actionRunner;  }
            // Same hand-over for the runner, so ActionExecutionStarting follows only the most
            // recently assigned runner.
            set {
                if (actionRunner != null) {
                    actionRunner.ActionStarting -= ActionRunner_ActionStarting;
                }
                actionRunner = value;
                actionRunner.ActionStarting += ActionRunner_ActionStarting;
            }
        }

        public IEnumerable<ActionType> AccessibleActions {
            get { return accessibleActions; }
            set { this.accessibleActions = value; }
        }

        public event EventHandler AttitudeChanged;
        public event EventHandler ActionExecutionStarting;

        void ActionRunner_ActionStarting(object sender, EventArgs e) {
            ActionExecutionStarting?.Invoke(this, null);
        }

        void Fighter_AttitudeChanged(object sender, EventArgs e) {
            AttitudeChanged?.Invoke(this, null);
        }
    }
}
