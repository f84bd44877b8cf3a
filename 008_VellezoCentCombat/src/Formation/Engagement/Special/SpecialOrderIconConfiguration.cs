/*
 * Links a sprite to a special order's base settings as a Unity asset, so that an icon can be
 * matched to its order through those settings.
 */
using UnityEngine;

namespace Vellezo.Cent.Combat.Formation.Engagement.Special
{
    public class SpecialOrderIconConfiguration : ScriptableObject
    {
        [SerializeField] private Sprite iconSprite = default;
        [SerializeField] [Tooltip("Base settings of the special order associated with this icon")] 
        private SpecialOrderConfiguration soBaseSettings = default;
        
        public Sprite IconSprite => iconSprite;

        public ISpecialOrderConfiguration SoBaseSettings => soBaseSettings;

        private void OnValidate()
        {


        }
    }
}
