/*
 * Lists the active effect ids and raises events carrying an effect's string id when it activates
 * or deactivates.
 */
using System;
using System.Collections.Generic;

namespace Vellezo.Cent.Combat.Fighters.Effects
{
    public interface IEffectsTracker
    {
        IEnumerable<string> ActiveEffects { get; }
        event EventHandler<string> EffectActivated;
        event EventHandler<string> EffectDeactivated;
    }
}
