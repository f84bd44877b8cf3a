/*
 * Editor asset pairing a numeric coefficient with a localized description.
 */
using Vellezo.Cent.Localization;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Foraging {

    [CreateAssetMenu(fileName = "Mission Coefficient", menuName = "Cent/Foraging/MissionCoefficient")]
    public class MissionCoefficient : ScriptableObject {

        /// <summary>
        /// Stored as entered; no range is enforced here.
        /// </summary>
        [SerializeField] private float coefficient;
        [SerializeField] private LocalizableText description;
        
        //getters
        public float Coefficient => coefficient;
        /// <summary>
        /// Localized on each read, not cached.
        /// </summary>
        public string Description => description.GetLocalizedText();

        private void OnValidate() {
            
        }
    }
    
}
