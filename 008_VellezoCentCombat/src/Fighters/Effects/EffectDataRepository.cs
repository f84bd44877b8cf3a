/*
 * Base asset for finding effects by id. Subclasses fill the dictionary through AddToFastSearch
 * after OnEnable has created it.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Vellezo.Cent.Combat.Fighters.Effects
{

public class EffectDataRepository : ScriptableObject
{
    /// <summary>
    /// Not serialized, so it is rebuilt from scratch on every OnEnable.
    /// </summary>
    [System.NonSerialized] protected Dictionary<string, IEffectData> fastSearchEffects;
    
    public IEffectData GetEffect(string effectId)
    {
        // An unknown id returns null instead of throwing.
        fastSearchEffects.TryGetValue(effectId, out var data);
        return data;
    }

    protected virtual void OnEnable()
    {
        this.fastSearchEffects = new Dictionary<string, IEffectData>();
    }

    protected void AddToFastSearch(IEffectData data)
    {
        this.fastSearchEffects.Add(data.EffectId, data);
    }
}
}
