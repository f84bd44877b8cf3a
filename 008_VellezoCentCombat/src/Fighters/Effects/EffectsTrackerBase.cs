/*
 * Keeps the set of active effect ids for a fighter and raises an event only when an id actually
 * enters or leaves the set. Subclasses decide when to call ActivateEffect and DeactivateEffect.
 */
using System.Collections.Generic;

namespace Vellezo.Cent.Combat.Fighters.Effects
{

public abstract class EffectsTrackerBase : IEffectsTracker
{
    protected HashSet<string> activeEffects;
    
    public event System.EventHandler<string> EffectActivated;
    public event System.EventHandler<string> EffectDeactivated;

    public EffectsTrackerBase()
    {
        this.activeEffects = new HashSet<string>();
    }

    /// <summary>
    /// Returns the live set, so callers enumerating it see later changes.
    /// </summary>
    public IEnumerable<string> ActiveEffects => this.activeEffects;


    protected void ActivateEffect(string effectId)
    {
        // HashSet.Add returns false for an id already present, so repeated activations raise
        // EffectActivated only once.
        if (this.activeEffects.Add(effectId))
        {
            this.EffectActivated?.Invoke(this, effectId);
        }
    }

    protected void DeactivateEffect(string effectId)
    {
        if (this.activeEffects.Remove(effectId))
        {
            this.EffectDeactivated?.Invoke(this, effectId);
        }
    }
}
}
