/*
 * Shows the nine Character Attribute values as plain text, with no progression or penalty display.
 * The values arrive already as strings in a TextAttributeSet, so DisplayAttributes only copies
 * each one into its matching text field; any formatting is done by whoever builds that set.
 */
using Vellezo.Cent.Characters.Attributes;
using TMPro;
using UnityEngine;

namespace Vellezo.Cent.Characters.UI.Abilities
{
    /// <summary>
    /// Component of a view displaying the Attributes of a Character, without any progression (as simplified as possible)
    /// </summary>
    public class SimpleAttributesView : MonoBehaviour
    {
        /// <summary>Text components to display the Attribute values</summary>
        [Header("Attributes")]
        [SerializeField] private TMP_Text txtStrength = default;
        /// <summary>
        /// Field order here has no effect; each text is matched to its attribute by name in
        /// DisplayAttributes.
        /// </summary>
        [SerializeField] private TMP_Text txtEndurance = default;
        [SerializeField] private TMP_Text txtConstitution = default;
        [SerializeField] private TMP_Text txtQuickness = default;
        [SerializeField] private TMP_Text txtCoordination = default;
        [SerializeField] private TMP_Text txtCharisma = default;
        [SerializeField] private TMP_Text txtAwareness = default;
        [SerializeField] private TMP_Text txtIntellect = default;
        [SerializeField] private TMP_Text txtBravery = default;


        /// <summary>
        /// Every text field must be assigned in the inspector, since each is written without a null
        /// check; calling again overwrites the previous values.
        /// </summary>
        public void DisplayAttributes(TextAttributeSet textAttributes) 
        {
            txtStrength.text = textAttributes.Strength;
            txtEndurance.text = textAttributes.Endurance;
            txtConstitution.text = textAttributes.Constitution;
            txtQuickness.text = textAttributes.Quickness;
            txtCoordination.text = textAttributes.Coordination;
            txtCharisma.text = textAttributes.Charisma;
            txtAwareness.text = textAttributes.Awareness;
            txtIntellect.text = textAttributes.Intellect;
            txtBravery.text = textAttributes.Bravery;
        }


        // -- Editor functions --

        private void OnValidate()
        {
        }
    }
}
