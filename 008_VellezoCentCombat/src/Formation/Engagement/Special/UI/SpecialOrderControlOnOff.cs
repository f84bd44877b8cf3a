using System;
using UnityEngine;

namespace Vellezo.Cent.Combat.Formation.Engagement.Special.UI
{
    /// <summary> A control for a simple On/Off special order </summary>
    public class SpecialOrderControlOnOff : SpecialOrderControl
    {
        /// <summary>
        /// Supplies both the Id and the forbidden commitment lists this control checks.
        /// </summary>
        [Space(10f)]
        [SerializeField]
        private SpecialOrderConfiguration specialOrderBaseSettings;

        /// <summary> Publishes when order has been activated </summary>
        public event EventHandler Activated;

        /// <summary> Publishes when order has been deactivated </summary>
        public event EventHandler Deactivated;

        /// <summary> Own formation's strategy </summary>
        public override string SpecialOrderId
        {
            get { return specialOrderBaseSettings.Id; }
        }

        protected override void Awake()
        {
            // Registers the toggle listener. Without this call, toggling publishes nothing.
            AwakeInit(specialOrderBaseSettings);
        }

        protected override void ToggleChanged(bool value)
        {
            // Every change publishes exactly one event. Both send null event data.
            if (value)
            {
                Activated?.Invoke(this, null);
            }
            else
            {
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
