/*
 * Lets the player toggle whether their formation leader stands in the first line, writing the flag
 * control's state straight into the leader's IsFirstLine. A change is permitted only when the
 * current phase allows it and the leader is not the active pivot of a special order. The two
 * conditions are stored separately and recombined whenever either changes. LoadLeader must come
 * before any flag change, since the refresh dereferences the loaded leader.
 */
using Vellezo.Cent.Characters;
using Vellezo.Cent.Common.UI;
using Vellezo.Cent.Combat.Formation.Engagement.Special.UI;
using System;
using UnityEngine;

namespace Vellezo.Cent.Combat.Formation.Engagement.UI
{
    public class LeaderPositionSelector : MonoBehaviour
    {
        [SerializeField]
        private FlagControl selector;

        [Space(10)]
        [SerializeField]
        private SpecialOrderGroup specialOrderMainControl;

        /// <summary>
        /// Set in LoadLeader and cleared in UnloadLeader; it is read by the pivot handler and
        /// written on every refresh.
        /// </summary>
        private IFormationLeader leader;
        private bool leaderIsPivot;
        private bool positionChangeableByPhase;

        public void LoadLeader(IFormationLeader leader)
        {
            this.leader = leader;

            if (this.leader.IsFirstLine)
            {
                selector.SetOn();
            }
            else
            {
                selector.SetOff();
            }

            RefreshAfterSwitch();

            // Subscribed only after the flag has been set from the leader's current position.
            selector.Changed += Selector_Changed;
        }

        public void UnloadLeader()
        {
            selector.Changed -= Selector_Changed;
            leader = null;
        }

        /// <summary>
        /// For example, with allow true and the leader as pivot, the flag stays locked, but the
        /// phase permission is kept for when the pivot ends.
        /// </summary>
        public void AllowChange(bool allow)
        {
            positionChangeableByPhase = allow;
            selector.AllowChange(positionChangeableByPhase && !leaderIsPivot);
        }

        private void Awake()
        {
            specialOrderMainControl.PivotActivated += SpecialOrderMainControl_PivotActivated;
            specialOrderMainControl.PivotDeactivated += SpecialOrderMainControl_PivotDeactivated;

            leaderIsPivot = false;
            positionChangeableByPhase = false;
        }

        /// <summary>
        /// A different character becoming pivot clears the lock and falls back to the phase
        /// permission alone.
        /// </summary>
        private void SpecialOrderMainControl_PivotActivated(object sender, Character pivot)
        {
            if (pivot.Id == leader?.Character?.Id)
            {
                leaderIsPivot = true;
                selector.AllowChange(false);
            }
            else
            {
                leaderIsPivot = false;
                selector.AllowChange(positionChangeableByPhase);
            }
        }

        private void SpecialOrderMainControl_PivotDeactivated(object sender, EventArgs e)
        {
            leaderIsPivot = false;
            selector.AllowChange(positionChangeableByPhase);
        }

        private void Selector_Changed(object sender, EventArgs e)
        {
            RefreshAfterSwitch();
        }

        private void RefreshAfterSwitch()
        {
            leader.IsFirstLine = selector.IsOn;
        }

        private void OnValidate()
        {
        }
    }
}
