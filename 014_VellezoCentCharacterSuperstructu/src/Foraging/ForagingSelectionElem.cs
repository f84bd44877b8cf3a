/*
 * Base asset for one selectable foraging option, such as a risk level: an Id, a default flag, a
 * localized name and descriptions.
 */
using Vellezo.Cent.Localization;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Foraging {

    public class ForagingSelectionElem : ScriptableObject, IForagingSelectionElem {

        /// <summary>
        /// ForagingModel's Set methods find options by this Id, and selectable groups sort by it.
        /// </summary>
        [SerializeField] private short              id;
        [Tooltip("Whether this element is initially selected as default")]
        [SerializeField] private bool               isDefault;
        [SerializeField] private LocalizableText    elemName;
        [SerializeField] private LocalizableText[]  descriptions;

        

        public short    Id          => id;
        public bool     IsDefault   => isDefault;
        
        public LocalizableText                  ElementName => elemName;
        /// <summary>
        /// Returns the serialized array itself through the interface.
        /// </summary>
        public System.Collections.Generic.IEnumerable<LocalizableText>  Descriptions => descriptions; 

        
        
        private void OnValidate() {
        }
        
    }
    
}
