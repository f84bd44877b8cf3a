/*
 * Holds the cooldown for a fighter's own intimidate action. It is sized from the configuration's
 * Intimidate value at construction, and callers drive it through the Cooldown property.
 */
using Vellezo.Cent.Common.Cooldowns;

namespace Vellezo.Cent.Combat.Fighters.ActionStatus
{
    public class IntimidateActiveTracker
    {
        private readonly ICooldown cooldown;

        public IntimidateActiveTracker(Cooldowns.ICooldownConfiguration cooldownSettings)
        {
            cooldown = new Cooldown(cooldownSettings.Intimidate);
        }

        public ICooldown Cooldown => cooldown;

    }
}
