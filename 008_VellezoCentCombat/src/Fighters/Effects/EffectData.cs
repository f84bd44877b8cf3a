/*
 * An asset made in the editor that describes one effect: an id used as its lookup key, an icon and
 * a localizable description, all exposed read-only through IEffectData.
 */
using Vellezo.Cent.Localization;
using UnityEngine;

namespace Vellezo.Cent.Combat.Fighters.Effects
{
    [CreateAssetMenu(fileName = "Effect Data", menuName = "Cent/Combat/Effect")]
    public class EffectData : ScriptableObject, IEffectData
    {
        [SerializeField] private string effectId;
        [SerializeField] private Sprite icon;
        [SerializeField] private LocalizableText description;

        public string EffectId => this.effectId;
        public Sprite Icon => this.icon;
        /// <summary>
        /// Localization is resolved on each read, not cached.
        /// </summary>
        public string Description => this.description.GetLocalizedText();


        private void OnValidate()
        {
        }
    }
}
