/*
 * Settings asset for the feint: a per-tier stance damage reduction and two stance-lack thresholds,
 * each limited to 0–100 in the inspector, all exposed read-only through IActionSupportDataFeint.
 */
using UnityEngine;

namespace Vellezo.Cent.Combat.Actions.Support.Data
{
    public class ActionSupportDataFeint : ActionSupportData, IActionSupportDataFeint
    {
        [SerializeField]
        [Tooltip("Stance damage reduction for each tier of victim's already lacking Stance")]
        private int damageReduction;

        [SerializeField, Range(0, 100)]
        [Tooltip("If the victim already lacks this amount of Stance, damageReduction is applied to the Feint Stance damage inflicted")]
        private int stanceModerateLack;

        /// <summary>
        /// Range bounds each threshold separately in the inspector; no ordering between the two is
        /// checked here.
        /// </summary>
        [SerializeField, Range(0, 100)]
        [Tooltip("If the victim already lacks this amount of Stance, double damageReduction is applied to the Feint Stance damage inflicted")]
        private int stanceSevereLack;

        public int StanceModerateLack => stanceModerateLack;
        public int StanceSevereLack => stanceSevereLack;
        public int DamageReduction => damageReduction;

        protected override void OnValidate()
        {
            base.OnValidate();
        }
    }
}
