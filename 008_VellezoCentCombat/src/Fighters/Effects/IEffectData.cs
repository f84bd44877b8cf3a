/*
 * Display data for one effect: description, id and Unity sprite icon.
 */
using UnityEngine;

namespace Vellezo.Cent.Combat.Fighters.Effects
{
    public interface IEffectData
    {
        string Description { get; }
        string EffectId { get; }
        Sprite Icon { get;  }
    }
}
