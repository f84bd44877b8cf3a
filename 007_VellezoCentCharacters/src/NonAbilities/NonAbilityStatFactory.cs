/*
 * Builds a character's non-ability stats (Morale, Health, Stance and Fatigue) from injected
 * factories and configuration, and can create the HealthMoraleMonitor that links health to morale.
 * The health factory is supplied separately through SetHealthFactory, so the same builder can make
 * fresh or restored health. That call must happen before MakeHealth or MakeNonAbilitiesSet.
 */
using Vellezo.Cent.Characters.Attributes;

namespace Vellezo.Cent.Characters.NonAbilities
{
    public class NonAbilityStatFactory
    {
        IMoraleFactory moraleFactory;
        IFatigueFactory fatigueFactory;
        IHealthFactory healthFactory;
        IStanceConfiguration stanceSettings;
        IMoraleLossByHealth moraleLossByHealthConfiguration;

        public NonAbilityStatFactory(IMoraleFactory moraleFactory, IFatigueFactory fatigueFactory, IStanceConfiguration stanceSettings, IMoraleLossByHealth moraleLossByHealthConfiguration)
        {
            this.moraleFactory = moraleFactory;
            this.fatigueFactory = fatigueFactory;
            this.stanceSettings = stanceSettings;
            this.moraleLossByHealthConfiguration = moraleLossByHealthConfiguration;
        }
        /// <summary>
        /// Swapping between HealthFactory and HealthFactoryRecord switches between full health and
        /// saved health.
        /// </summary>
        public void SetHealthFactory(IHealthFactory healthFactory)
        {
            this.healthFactory = healthFactory;
        }

        /// <summary>
        /// Morale and Stance ignore the attributes; Health and Fatigue are derived from the
        /// effective attribute set.
        /// </summary>
        public NonAbilitySet MakeNonAbilitiesSet(IAttributeSet effectiveAttributes)
        {
            var morale = MakeMorale();
            var health = MakeHealth(effectiveAttributes);
            var stance = MakeStance();
            var fatigue = MakeFatigue(effectiveAttributes);

            return new NonAbilitySet(morale, health, stance, fatigue);
        }

        public Morale MakeMorale()
        {
            return moraleFactory.MakeMorale();
        }

        public IHealth MakeHealth(IAttributeSet effectiveAttributes)
        {
            return healthFactory.MakeHealth(effectiveAttributes);
        }

        public Stance MakeStance()
        {
            return new Stance(stanceSettings);
        }

        public Fatigue MakeFatigue(IAttributeSet effectiveAttributes)
        {
            return fatigueFactory.MakeFatigue(effectiveAttributes);
        }

        /// <summary>
        /// The monitor subscribes to health losses in its own constructor, so creating it is enough
        /// to link the two objects.
        /// </summary>
        public HealthMoraleMonitor MakeHealthMoraleMonitor(IHealth health, Morale morale, IAttributeSet effectiveAttributes)
        {
            return new HealthMoraleMonitor(health, morale, effectiveAttributes, moraleLossByHealthConfiguration);
        }
    }
}
