/*
 * Shield push settings: an additional fatigue amount, a damage bonus and the shared
 * ISpecialOrderConfiguration.
 */
using JetBrains.Annotations;

namespace Vellezo.Cent.Combat.Formation.Engagement.Special
{
    public interface IShieldPushConfiguration
    {
        [UsedImplicitly] int AdditionalFatigue { get; }
        [UsedImplicitly] int DamageBonus { get; }
        ISpecialOrderConfiguration BaseSettings { get; }
    }
}
