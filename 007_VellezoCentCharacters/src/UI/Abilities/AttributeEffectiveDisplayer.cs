using Vellezo.Cent.Common.General;
using Vellezo.Cent.Common.Utils;
using UnityEngine;

namespace Vellezo.Cent.Characters.UI.Abilities
{
    /// <summary>
    /// Displayer of the Attribute value, including the potential penalties altering their effective values
    /// </summary>
    public class AttributeEffectiveDisplayer : ScriptableObject
    {
        //assistant that color text
        [SerializeField] private TextColorConverter textColorant = default;

        //color selected when the effective attribute value is lower than the full value
        [SerializeField, 
        Tooltip("Color used for Attributes whose effective value is lower than the full value")] 
        private SharedColor loweredEffectiveColor = default;


        /// <summary>
        /// Gets the text displaying the provided attribute values, especially their differences
        /// </summary>
        /// <param name="full">The full value</param>
        /// <param name="effective">The value after applying potential penalties</param>
        /// <returns>A text to display the given attribute value</returns>
        public string GetAttributeText(int full, int effective)
        {
            // no penalty
            if (full == effective)
                return ReadableValue.NumberToString(effective, false);
            
            // penalty
            return $"{textColorant.ColorText(ReadableValue.NumberToString(effective, false), loweredEffectiveColor.Color)} ({ReadableValue.NumberToString(full, false)})";
        }


        /// <summary>
        /// Virtual so that subclasses of this asset can extend editor validation.
        /// </summary>
        protected virtual void OnValidate()
        {
        }
    }
}
