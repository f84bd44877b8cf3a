using Vellezo.Cent.Characters.Attributes;
using Vellezo.Cent.Common.Utils;
using TMPro;
using UnityEngine;

namespace Vellezo.Cent.Characters.UI.Abilities
{
    /// <summary>
    /// Component of a view displaying the progression of a Character Attribute
    /// </summary>
    public class AttributeProgressionDisplay : MonoBehaviour
    {
        //text showing attribute name
        [SerializeField] private TMP_Text txtName = default;

        //text showing the current attribute effective level
        [SerializeField] private TMP_Text txtCurrent = default;
        
        //text showing the current Attribute base value
        [SerializeField] private TMP_Text txtBaseValue = default;


        //display of the progression towards getting a new level
        [SerializeField] private AbilityProgressionSlider abilityProgression = default;

        /// <summary>
        /// A shared asset that formats the full and effective values, so attributes look the same
        /// here and in AttributesProgressionView.
        /// </summary>
        [Space]
        [SerializeField] private AttributeEffectiveDisplayer displayer = default;


        /// <summary>
        /// Sets the Attribute displayed name
        /// </summary>
        /// <param name="name"></param>
        public void SetAttributeName(string name)
        {
            txtName.SetText(name);
        }

        /// <summary>
        /// Displays the current state of a certain Attribute
        /// </summary>
        /// <param name="attribute">The attribute whose state will be displayed</param>
        /// <param name="effectiveAttribute">Its effective value, including the various penalties</param>
        public void DisplayAttribute(ILevelableAttribute attribute, int effectiveAttribute)
        {
            // GetLevel is the full value and effectiveAttribute the value after penalties. When
            // they differ, the text shows the colored effective value followed by the full value
            // in parentheses.
            txtCurrent.SetText(displayer.GetAttributeText(attribute.GetLevel(), effectiveAttribute));
            // The base value is shown separately from the leveled value.
            txtBaseValue.SetText(ReadableValue.NumberToString(attribute.BaseValue, false));
            // The attribute is passed directly as the levelable for its XP slider.
            abilityProgression.DisplayProgression(attribute);
        }

        
        private void OnValidate()
        {
        }
    }
}
