/*
 * Puts an action button into its cooldown-blocked state when the performer still has cooldown left
 * on the given action type.
 */
using Vellezo.Cent.Combat.Actions.Types;
using Vellezo.Cent.Combat.Fighters;
using UnityEngine;
using UnityEngine.UI;

namespace Vellezo.Cent.Combat.UI.ActionChoice {
    public class CooldownBlocker {
        readonly IFighter performer;
        readonly IActionType actionType;

        public CooldownBlocker(IFighter performer, IActionType actionType) {
            this.performer = performer;
            this.actionType = actionType;
        }

        /// <summary>
        /// Returns true only when CooldownCheck reports more than zero; the button then shows that
        /// count. Zero or less leaves the button untouched, and the caller goes on to build the
        /// normal preview.
        /// </summary>
        public bool BlockIfCooldown(ActionButton button) {
            var cooldownRemaining = actionType.CooldownCheck(performer);
            if (cooldownRemaining > 0) {
                button.CooldownBlock(cooldownRemaining);
                return true;
            }
            return false;
        }
    }
}
