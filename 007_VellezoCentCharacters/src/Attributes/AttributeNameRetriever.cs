/*
 * Turns each of the nine attributes into its displayed name. Each getter fetches that attribute's
 * code from the AttributeCodeSet asset, passes it to AbilityNameRetriever.GetTranslatedName and
 * returns the result unchanged. AttributePenaltySummaryFactory calls one getter per attribute to
 * label its rows.
 */
using Vellezo.Cent.Characters.Abilities;
using UnityEngine;

namespace Vellezo.Cent.Characters.Attributes {

    public class AttributeNameRetriever : ScriptableObject {

        /// <summary>
        /// Both references are assigned in the inspector and none of the getters checks them for
        /// null, so an unset reference makes every getter throw a NullReferenceException on first
        /// use.
        /// </summary>
        [SerializeField] private AttributeCodeSet attributeCodes = default;
        [SerializeField] private AbilityNameRetriever nameRetriever = default;

        public string GetStrength() {
            return nameRetriever.GetTranslatedName(attributeCodes.Strength);
        }
        
        public string GetConstitution() {
            return nameRetriever.GetTranslatedName(attributeCodes.Constitution);
        }

        public string GetEndurance() {
            return nameRetriever.GetTranslatedName(attributeCodes.Endurance);
        }

        public string GetQuickness() {
            return nameRetriever.GetTranslatedName(attributeCodes.Quickness);
        }
        
        public string GetCoordination() {
            return nameRetriever.GetTranslatedName(attributeCodes.Coordination);
        }

        public string GetCharisma() {
            return nameRetriever.GetTranslatedName(attributeCodes.Charisma);
        }

        public string GetIntellect() {
            return nameRetriever.GetTranslatedName(attributeCodes.Intellect);
        }

        public string GetAwareness() {
            return nameRetriever.GetTranslatedName(attributeCodes.Awareness);
        }

        public string GetBravery() {
            return nameRetriever.GetTranslatedName(attributeCodes.Bravery);
        }

        private void OnValidate() {
        }

    }

}
