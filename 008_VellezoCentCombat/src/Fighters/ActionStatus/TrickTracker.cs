/*
 * Holds the cooldown for a fighter's Trick action, sized from the Trick entry of the cooldown
 * settings.
 */
using Vellezo.Cent.Combat.Fighters.Cooldowns;
using Vellezo.Cent.Common.Cooldowns;

namespace Vellezo.Cent.Combat.Fighters.ActionStatus
{
    public class TrickTracker
    {
        private readonly ICooldown cooldown;
        public TrickTracker(ICooldownConfiguration cooldownSettings)
        {
            cooldown = new Cooldown(cooldownSettings.Trick);
        }

        public ICooldown Cooldown => cooldown;
    }
}
