using Vellezo.Cent.Combat.Fighters.Effects;

namespace Vellezo.Cent.Combat.Formation.Throws.Effects
{
    /// <summary>
    /// Effect data of the opening hail.
    /// </summary>
    public interface IEffectDataRepositoryHail
    {
        IEffectData ThrowInitiative { get; }
        IEffectData WrongTiming { get; }
        IEffectData AimSpoiled { get; }
        IEffectData LooseTarget { get; }
    }
}
