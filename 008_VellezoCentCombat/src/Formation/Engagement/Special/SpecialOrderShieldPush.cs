/*
 * Special order for Shield Push, with its values read from IShieldPushConfiguration. Unlike Fury
 * and Extra Momentum, Activate and Deactivate change only the inherited active flag and update no
 * battalion status.
 */
namespace Vellezo.Cent.Combat.Formation.Engagement.Special
{
    public class SpecialOrderShieldPush : SpecialOrder
    {
        private IShieldPushConfiguration settings;

        public SpecialOrderShieldPush(IShieldPushConfiguration settings) : base(settings.BaseSettings)
        {
            this.settings = settings;
        }

        public int AdditionalFatigue => settings.AdditionalFatigue;

        public int DamageBonus => settings.DamageBonus;

        public void Activate()
        {
            isActive = true;
        }

        public void Deactivate()
        {
            isActive = false;
        }
    }
}
