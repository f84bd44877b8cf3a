/*
 * Raises events marking the start and end of a fighter's ally protection. StartProtecting only
 * raises the start event. The end is signalled when OwnEffectCooldown, built with a length of 1,
 * finishes, and this class never advances that cooldown itself.
 */
using Vellezo.Cent.Common.Cooldowns;
using System;

namespace Vellezo.Cent.Combat.Fighters.ActionStatus
{
    public class ProtectAlliesTracker
    {
        private ICooldown ownEffectCooldown;
        public event EventHandler AlliesProtectionStarted;
        public event EventHandler AlliesProtectionFinished;

        public ProtectAlliesTracker()
        {
            ownEffectCooldown = new Cooldown(1);
            ownEffectCooldown.CooldownFinished += new EventHandler(OwnEffectCooldown_CooldownFinished);
        }

        public void StartProtecting()
        {
            AlliesProtectionStarted?.Invoke(this, null);
        }

        private void OwnEffectCooldown_CooldownFinished(object sender, EventArgs e)
        {
            AlliesProtectionFinished?.Invoke(this, null);
        }

        public ICooldown OwnEffectCooldown => ownEffectCooldown;
    }
}
