/*
 * Shows one effect's sprite and returns its description; InitIcon stores the effect data that both
 * come from.
 */
using UnityEngine;
using UnityEngine.UI;

using Vellezo.Cent.Combat.Fighters.Effects;

namespace Vellezo.Cent.Combat.UI.Effects
{
    public class EffectIcon : MonoBehaviour
    {
        [SerializeField, Tooltip("Effect icon image")] private Image image;

        private IEffectData containedEffectType;

        public void InitIcon(IEffectData data)
        {
            containedEffectType = data;

            image.sprite = containedEffectType.Icon;
        }

        public string EffectDescription()
        {
            // Returns null rather than throwing when InitIcon has not yet run.
            return containedEffectType?.Description;
        }

        private void OnValidate()
        {
        }
    }
}
