using Vellezo.Cent.Characters;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Vellezo.Cent.Combat.Formation.Engagement.Special.UI
{
    /// <summary> A container for all Special Order controls </summary>
    public class SpecialOrderGroup : MonoBehaviour
    {
        [SerializeField]
        private SpecialOrderControlOnOff controlShieldPush;

        [SerializeField]
        private SpecialOrderControlOnOff controlFury;

        [SerializeField]
        private SpecialOrderControlOnOff controlExtraMomentum;

        [SerializeField]
        private SpecialOrderControlPivot controlPivot;

        /// <summary>
        /// Only controls in this list are loaded, unset and depleted. The four fields above must
        /// also appear here to be covered.
        /// </summary>
        [SerializeField]
        private List<SpecialOrderControl> basicControls;

        /// <summary>
        /// Both flags start false, so the first setter call hides the group until the other flag is
        /// also true.
        /// </summary>
        private bool canClash;
        /// <summary>
        /// The group is shown only while the player has momentum and a clash is possible.
        /// </summary>
        private bool isPlayerMomentum;

        /// <summary> Publishes when the player has selected to activate Shield Push Order </summary>
        public event EventHandler ShieldPushActivated;

        /// <summary> Publishes when the player has deactivated the already activated Shield Push Order </summary>
        public event EventHandler ShieldPushDeactivated;

        /// <summary> Publishes when the player has activated a pivot and selected a candidate </summary>
        public event EventHandler<Character> PivotActivated;

        /// <summary> Publishes when the player has deactivated the already activated Pivot Order </summary>
        public event EventHandler PivotDeactivated;

        /// <summary> Publishes when the player has selected to activate Fury Order </summary>
        public event EventHandler FuryActivated;

        /// <summary> Publishes when the player has deactivated the already activated Fury Order </summary>
        public event EventHandler FuryDeactivated;

        /// <summary> Publishes when the player has selected to activate Extra Momentum Order </summary>
        public event EventHandler ExtraMomentumActivated;

        /// <summary> Publishes when the player has deactivated the already activated Extra Momentum Order </summary>
        public event EventHandler ExtraMomentumDeactivated;

        /// <summary> To be called when a player line and an enemy line is set on the battlefield </summary>
        public void LoadFormations(PlayerFightingUnit playerFormation, EnemyFightingUnit enemyFormation)
        {
            foreach (SpecialOrderControl control in basicControls)
            {
                control.LoadPlayerFormation(playerFormation);
                // Every control listens to the same enemy commitment tracker.
                control.LoadEnemyCommitment(enemyFormation.Battalion.CommitmentStatus);
            }
        }

        /// <summary> To be called when either of the lines is destroyed from the battlefield </summary>
        public void UnloadFormations()
        {
            foreach (SpecialOrderControl control in basicControls)
            {
                control.UnloadPlayerFormation();
                // Each control expects a prior load. Unloading twice throws.
                control.UnloadEnemyCommitment();
            }
        }

        /// <summary> Shuts down every control and disables on-off orders </summary>
        public void UnsetAllOrders()
        {
            foreach (SpecialOrderControl control in basicControls)
            {
                // Only controls that are on publish a deactivation.
                control.UnsetControl();
            }
        }

        /// <summary> To be called when the status of the player's momentum has been updated </summary>
        public void SetPlayerMomentumReady(bool isPlayerMomentum)
        {
            this.isPlayerMomentum = isPlayerMomentum;
            CheckAllow();
        }

        /// <summary> To be called when clashing status of the State machine is updated </summary>
        public void SetCanClashStatus(bool canClash)
        {
            this.canClash = canClash;
            CheckAllow();
        }

        /// <summary> To be called when a formation has run out of a Special Order charges </summary>
        public void SetUsesDepleted(string specialOrderId)
        {
            foreach (SpecialOrderControl control in basicControls)
            {
                // Stops at the first matching Id, so Ids should be unique across controls. An
                // unknown Id does nothing.
                if (control.SpecialOrderId == specialOrderId)
                {
                    control.SetDepleted();
                    return;
                }
            }
        }

        private void Awake()
        {
            // Relays are wired in Awake, before any load or toggle can happen.
            controlShieldPush.Activated += ControlShieldPush_Activated;
            controlShieldPush.Deactivated += ControlShieldPush_Deactivated;

            // The pivot relays the picked character, not the toggle turning on.
            controlPivot.PivotSelected += ControlPivot_PivotSelected;
            controlPivot.Deactivated += ControlPivot_Deactivated;

            controlFury.Activated += ControlFury_Activated;
            controlFury.Deactivated += ControlFury_Deactivated;

            controlExtraMomentum.Activated += ControlExtraMomentum_Activated;
            controlExtraMomentum.Deactivated += ControlExtraMomentum_Deactivated;
        }

        private void ControlShieldPush_Activated(object sender, EventArgs e)
        {
            ShieldPushActivated?.Invoke(this, EventArgs.Empty);
        }

        private void ControlShieldPush_Deactivated(object sender, EventArgs e)
        {
            ShieldPushDeactivated?.Invoke(this, EventArgs.Empty);
        }

        private void ControlPivot_PivotSelected(object sender, Character pivot)
        {
            PivotActivated?.Invoke(this, pivot);
        }

        private void ControlPivot_Deactivated(object sender, EventArgs e)
        {
            PivotDeactivated?.Invoke(this, EventArgs.Empty);
        }

        private void ControlFury_Activated(object sender, EventArgs e)
        {
            FuryActivated?.Invoke(this, EventArgs.Empty);
        }

        private void ControlFury_Deactivated(object sender, EventArgs e)
        {
            FuryDeactivated?.Invoke(this, EventArgs.Empty);
        }

        private void ControlExtraMomentum_Activated(object sender, EventArgs e)
        {
            ExtraMomentumActivated?.Invoke(this, EventArgs.Empty);
        }

        private void ControlExtraMomentum_Deactivated(object sender, EventArgs e)
        {
            ExtraMomentumDeactivated?.Invoke(this, EventArgs.Empty);
        }

        private void CheckAllow()
        {
            // Hiding the group leaves the toggles as they were, so active orders stay active while
            // hidden.
            this.gameObject.SetActive(this.isPlayerMomentum && this.canClash);
        }

        #region DEBUG

        private void OnValidate()
        {
        }
        #endregion
    }
}
