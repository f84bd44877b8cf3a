/*
 * Gives named access to four formation effect definitions as read-only IEffectData: hesitation,
 * suppressed hesitation, loose and flanked.
 */
using Vellezo.Cent.Combat.Fighters.Effects;

namespace Vellezo.Cent.Combat.Formation.Battalions.Effects
{
    public interface IEffectDataRepositoryFormation
    {
        IEffectData Hesitation { get; }
        IEffectData HesitationSuppressed { get; }
        IEffectData Loose { get; }
        IEffectData Flanked { get; }
    }
}
