/*
 * Drives the combat action-choice panel for the fighter whose turn it is. A preparation call
 * raises InputWaitingStarted and shows the actions container and the attitude chooser. Outside the
 * preliminary phase it also shows the target selector. It then subscribes to status, target and
 * attitude events and builds one UI wrapper per action type that is available for the current aim.
 * Any change of target, attitude or container content goes through CreateActionsUI to rebuild or
 * re-preview those wrappers. When the action runner reports an action starting, the panel hides
 * and drops those subscriptions. InitCurrentActionStatus must run before any preparation, because
 * nearly every step reads currentActionStatus.
 */
using System;
using System.Collections.Generic;
using Vellezo.Cent.Combat.Actions.Support.Data;
using Vellezo.Cent.Combat.Actions.Support.Wrappers;
using Vellezo.Cent.Combat.Actions.Types;
using Vellezo.Cent.Combat.Actions.Types.Sub;
using Vellezo.Cent.Combat.Fighters;
using Vellezo.Cent.Combat.StanceLoss;
using Vellezo.Cent.Combat.UI.ActionChoice.Wrappers;
using Vellezo.Cent.Combat.UI.ActionChoice.Wrappers.PreviewMakers;
using Vellezo.Cent.Combat.UI.ActionChoice.Wrappers.PreviewMakers.Factories;
using Vellezo.Cent.Combat.UI.Attitudes;
using Vellezo.Cent.Common.Input;
using Vellezo.Cent.GlobalVars;
using UnityEngine;

namespace Vellezo.Cent.Combat.UI.ActionChoice {
    public class ActionChoiceManager : MonoBehaviour, IFinishCombatListener {
        [SerializeField] ActionChoiceContainer actionsContainer;
        [SerializeField] Targeting.TargetSelectionGroup targetSelectionGroup;

        [Header("Prefabs")]
        [SerializeField] ActionButton actionButtonPrefab;

        /// <summary>
        /// Wrappers built for the current fighter's available actions. ClearActionWrappers destroys
        /// their controls and empties the list before each rebuild.
        /// </summary>
        List<IUIWrapper> actionWrappers;
        /// <summary>
        /// Injected by InitCurrentActionStatus. It supplies the fighter, the accessible action
        /// types and the action runner that previews and commands use.
        /// </summary>
        ICurrentActionChoiceStatus currentActionStatus;

        /// <summary>
        /// Raised at the start of every preparation; the args carry whether it is the preliminary
        /// phase.
        /// </summary>
        public event System.EventHandler<ActionChoiceEventArgs> InputWaitingStarted;
        public event System.EventHandler InputWaitingEnded;

        public void InitCurrentActionStatus(ICurrentActionChoiceStatus currentActionStatus) {
            this.currentActionStatus = currentActionStatus;
        }

        /// <summary>
        /// The ContainerChanged subscription made here lasts for the whole combat; CombatFinished
        /// removes it.
        /// </summary>
        public void PrepareForCombatStart() {
            actionsContainer.PrepareForCombatStart();
            actionsContainer.ContainerChanged += ActionsContainer_ContainerChanged;
            actionsContainer.AttitudeChoiceContainer.InstantHide();
            targetSelectionGroup.Hide();
        }

        public void CombatFinished() {
            actionsContainer.ContainerChanged -= ActionsContainer_ContainerChanged;
            actionsContainer.CombatFinished();
        }

        public void PrepareForAction() {
            // A full preparation always hides the preliminary "fastest" indicator.
            this.actionsContainer.AttitudeChoiceContainer.SetPreliminaryFastestVisibility(false);
            PrepareForAction(false);
        }

        public void PrepareForActionPreliminary(bool isFirstToAct) {
            // The preliminary phase shows the "fastest" indicator only when this fighter acts
            // first. Because it passes true, the target selector stays hidden.
            this.actionsContainer.AttitudeChoiceContainer.SetPreliminaryFastestVisibility(isFirstToAct);
            PrepareForAction(true);
        }

        void Awake() {
            this.actionWrappers = new List<IUIWrapper>();
        }

        /// <summary>
        /// Handlers added by ListenDuringAction stay attached until
        /// CurrentActionStatus_ActionExecutionStarting removes them through UnlistenAfterAction.
        /// </summary>
        void PrepareForAction(bool isPreliminary) {
            InputWaitingStarted?.Invoke(this, new ActionChoiceEventArgs(isPreliminary));
            actionsContainer.Show();
            var attitudeContainer = actionsContainer.AttitudeChoiceContainer;
            attitudeContainer.Show();
            ListenDuringAction();

            if (!isPreliminary) {
                targetSelectionGroup.Show();
            }
            // The chooser is set to the fighter's current attitude only before the fighter has
            // spent an action; later preparations keep what the chooser already shows.
            if (IsFirstAction()) {
                attitudeContainer.SetCurrentAttitudeOn(
                    currentActionStatus.Fighter.AttitudeStatus.Attitude);
            }
            // The changed-after-first-action marker is cleared on every preparation.
            // AttitudeChoiceContainer_AttitudePicked sets it again from the fighter's status.
            attitudeContainer.ResetChangedAfterFirstAction();

            CreateActionsUI();
        }

        void ActionsContainer_ContainerChanged(
                object sender, System.EventArgs e) {
            CreateActionsUI();
        }

        /// <summary>
        /// Passing IsFirstAction lets the attitude status tell a first-action choice from a later
        /// change. The chooser then mirrors HasChangedAfterFirstAction.
        /// </summary>
        void AttitudeChoiceContainer_AttitudePicked(
                object sender, Vellezo.Cent.Combat.Attitudes.IAttitude attitude) {
            var fighter = currentActionStatus.Fighter;
            fighter.AttitudeStatus.ChangeAttitude(
                attitude, IsFirstAction());
            actionsContainer.AttitudeChoiceContainer.SetChangedAfterFirstAction(
                fighter.AttitudeStatus.HasChangedAfterFirstAction);
        }

        void CurrentActionStatus_AttitudeChanged(object sender, System.EventArgs e) {
            CreateActionsUI();
        }

        void TargetSelectionGroup_TargetSelected(object sender, Targeting.TargetSelectedEventArgs e) {
            CreateActionsUI();
        }

        /// <summary>
        /// Removing the handlers here stops later target or attitude events from rebuilding a panel
        /// that has just been closed.
        /// </summary>
        void CurrentActionStatus_ActionExecutionStarting(object sender, System.EventArgs e) {
            InputWaitingEnded?.Invoke(this, null);
            targetSelectionGroup.Hide();
            actionsContainer.Close();
            this.actionsContainer.AttitudeChoiceContainer.Hide();
            UnlistenAfterAction();
        }

        /// <summary>
        /// An active container gets its wrappers destroyed and rebuilt for the current target, then
        /// previewed. An inactive one keeps its existing wrappers and only re-previews them.
        /// </summary>
        void CreateActionsUI() {
            if (actionsContainer.IsActive) {
                ClearActionWrappers();
                CreateActionWrappers();
                PreviewCommands();
            } else {
                PreviewCommands();
            }
        }


        /// <summary>
        /// Each action type gets a fresh aim, with the fighter as performer and the selected
        /// target, which may be null. Only types whose IsAvailable accepts that aim get a wrapper,
        /// so the set of buttons follows the target.
        /// </summary>
        void CreateActionWrappers() {
            foreach (var actionType in currentActionStatus.AccessibleActions) {
                var aim = new Actions.ActionAim(currentActionStatus.Fighter) {
                    Target = targetSelectionGroup.CurrentTarget    
                };
                if(actionType.IsAvailable(aim)) {
                    var actionWrapper = actionType.MakeUiWrapper(actionsContainer, actionButtonPrefab);
                    this.actionWrappers.Add(actionWrapper);
                }
            }
        }

        void PreviewCommands() {
            foreach (var actionWrapper in actionWrappers) {
                // A fresh aim per wrapper gives each preview its own ActionAim instance, built
                // from the current target.
                var aim = new Actions.ActionAim(currentActionStatus.Fighter) {
                    Target = targetSelectionGroup.CurrentTarget
                };
                actionWrapper.PreviewCommand(
                    currentActionStatus.ActionRunner, aim);
            }
        }

        void ClearActionWrappers() {
            foreach (var actionWrapper in actionWrappers) {
                actionWrapper.DestroyControl();
            }
            actionWrappers.Clear();
        }

        /// <summary>
        /// "First action" here means the fighter's SpeedFactor reports no action spent yet.
        /// </summary>
        bool IsFirstAction() {
            return !currentActionStatus.Fighter.SpeedFactor.HasSpentAction;
        }

        void ListenDuringAction() {
            currentActionStatus.AttitudeChanged += CurrentActionStatus_AttitudeChanged;
            currentActionStatus.ActionExecutionStarting += CurrentActionStatus_ActionExecutionStarting;
            targetSelectionGroup.TargetSelected += TargetSelectionGroup_TargetSelected;
            actionsContainer.AttitudeChoiceContainer.AttitudePicked += this.AttitudeChoiceContainer_AttitudePicked;
        }

        void UnlistenAfterAction() {
            currentActionStatus.AttitudeChanged -= CurrentActionStatus_AttitudeChanged;
            currentActionStatus.ActionExecutionStarting -= CurrentActionStatus_ActionExecutionStarting;
            targetSelectionGroup.TargetSelected -= TargetSelectionGroup_TargetSelected;
            actionsContainer.AttitudeChoiceContainer.AttitudePicked -= this.AttitudeChoiceContainer_AttitudePicked;
        }

        void OnValidate() {}
    }
}
