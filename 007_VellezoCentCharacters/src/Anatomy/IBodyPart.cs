using Vellezo.Cent.Common.Input;

namespace Vellezo.Cent.Characters.Anatomy
{
    /// <summary>
    /// The multipliers scale the fatigue, health and stance damage a hit on this part deals.
    /// </summary>
    public interface IBodyPart
    {
        string BodyPartId { get; }

        string BodyPartName { get; }

        bool LowerBody { get; }

        /// <summary>
        /// When false, a hit on this part is expected to deal no fatigue damage.
        /// </summary>
        bool HasFatigueDamage { get; }

        float FatigueDamageMultiplier { get; }
        
        float HealthDamageMultiplier { get; }

        float StanceDamageMultiplier { get; }

        /// <summary>
        /// The maximum allowed target number of the body part is reduced by this amount when attacking mounts. Unlike humanoid players,
        /// mounts' body parts don't typically have corresponding covering armors. Then, modifying the target number is the probable way to simulate different coverage.
        /// </summary>
        int TargetModifier { get; }

        /// <summary>
        /// Key that selects this part when targeting.
        /// </summary>
        Hotkey BodyPartHotkey { get; }
    }
}
