/*
 * Inspector-edited asset that holds one code string for each of the nine attributes, each exposed
 * through a read-only property. AttributeNameRetriever reads these codes and passes each one to
 * AbilityNameRetriever.GetTranslatedName, so every code here must match a key that the translation
 * lookup expects.
 */
using UnityEngine;

namespace Vellezo.Cent.Characters.Attributes {

    public class AttributeCodeSet : ScriptableObject {
        
        /// <summary>
        /// A field left at default stays null until it is set in the inspector, and the matching
        /// getter then returns that null.
        /// </summary>
        [SerializeField] private string strength = default;
        public string Strength => strength;
        
        [SerializeField] private string constitution = default;
        public string Constitution => constitution;
        
        [SerializeField] private string endurance = default;
        public string Endurance => endurance;
        
        [SerializeField] private string quickness = default;
        public string Quickness => quickness;
        
        [SerializeField] private string coordination = default;
        public string Coordination => coordination;
        
        [SerializeField] private string charisma = default;
        public string Charisma => charisma;
        
        [SerializeField] private string intellect = default;
        public string Intellect => intellect;
        
        [SerializeField] private string awareness = default;
        public string Awareness => awareness;
        
        [SerializeField] private string bravery = default;
        public string Bravery => bravery;
        
        private void OnValidate() {
        }
    }
}
