using Vellezo.Cent.Characters;
using System;
using UnityEngine;

namespace Vellezo.Cent.Combat.Formation.Engagement.Special.UI
{
    /// <summary> The control for the Pivot order </summary>
    public class SpecialOrderControlPivot : SpecialOrderControl
    {
        [SerializeField]
        private PivotSelectionGroup selectionGroup;

        [Space(10f)]
        [SerializeField]
        private PivotConfiguration pivotSettings;

        /// <summary> Publishes when a pivot is selected </summary>
        public event EventHandler<Character> PivotSelected;

        /// <summary> Publishes when the order has been deactivated </summary>
        public event EventHandler Deactivated;

        /// <summary> Own formation's strategy </summary>
        public override string SpecialOrderId
        {
            // The Id comes from the pivot configuration's base settings, so it must match the Id
            // used by the display and by depletion.
            get { return pivotSettings.BaseSettings.Id; }
        }

        /// <summary> To be called when a player line is set on the battlefield </summary>
        public override void LoadPlayerFormation(PlayerFightingUnit playerFormation)
        {
            base.LoadPlayerFormation(playerFormation);
            // The menu needs the formation to list front-line candidates when it opens.
            selectionGroup.LoadPlayerFormation(playerFormation);
        }

        /// <summary> To be called when the player unit is destroyed from the battlefield </summary>
        public override void UnloadPlayerFormation()
        {
            base.UnloadPlayerFormation();
            // Clears the menu's formation after the base unsubscribes from the player tracker.
            selectionGroup.UnloadPlayerFormation();
        }

        protected override void Awake()
        {
            AwakeInit(pivotSettings.BaseSettings);
            // The subscriptions last for the object's lifetime and are never removed here.
            selectionGroup.PivotSelected += SelectionGroup_PivotSelected;
            selectionGroup.Unselected += SelectionGroup_Unselected;
        }

        private void SelectionGroup_Unselected(object sender, EventArgs e)
        {
            // Cancelling the menu switches the toggle off, which runs ToggleChanged(false) and
            // publishes Deactivated.
            tglControl.isOn = false;
        }

        private void SelectionGroup_PivotSelected(object sender, Character pivot)
        {
            // The toggle stays on after a pick. The order counts as active only from this event,
            // not from the toggle turning on.
            PivotSelected?.Invoke(this, pivot);
        }

        protected override void ToggleChanged(bool value)
        {
            if (value)
            {
                // Turning on only opens the menu. Nothing is published until a candidate is picked
                // or the menu is cancelled.
                selectionGroup.Open();
            }
            else
            {
                // Switching off closes the menu, so no pick can follow for a deactivated order.
                selectionGroup.Close();
                Deactivated?.Invoke(this, null);
            }
        }

        #region DEBUG

        protected override void OnValidate()
        {
            base.OnValidate();
        }
        #endregion
    }
}
