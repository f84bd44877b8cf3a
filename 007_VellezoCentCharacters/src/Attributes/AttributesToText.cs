/*
 * Turns attribute sets into a TextAttributeSet that holds one display string per attribute. There
 * are three variants: one pairs full and effective values through AttributeEffectiveDisplayer, one
 * formats the values of a single set, and one formats the base values of a levelable set instead
 * of its current levels. All three fill the same nine fields, so adding an attribute means
 * extending each of them.
 */
using Vellezo.Cent.Characters.UI.Abilities;
using Vellezo.Cent.Common.Utils;
using UnityEngine;

namespace Vellezo.Cent.Characters.Attributes {

    public class AttributesToText : ScriptableObject {

        /// <summary>
        /// Assigned in the inspector; only the two-set Convert uses it, and that method does not
        /// check it for null.
        /// </summary>
        [SerializeField] private AttributeEffectiveDisplayer displayer = default;
        
        /// <summary>
        /// Each call passes the attribute's full value first and its effective value second.
        /// </summary>
        public TextAttributeSet Convert(IAttributeSet full, IAttributeSet effective) {
            var txt = new TextAttributeSet {
                Strength = displayer.GetAttributeText(full.Strength, effective.Strength),
                Constitution = displayer.GetAttributeText(full.Constitution, effective.Constitution),
                Endurance = displayer.GetAttributeText(full.Endurance, effective.Endurance),
                Quickness = displayer.GetAttributeText(full.Quickness, effective.Quickness),
                Coordination = displayer.GetAttributeText(full.Coordination, effective.Coordination),
                Charisma = displayer.GetAttributeText(full.Charisma, effective.Charisma),
                Awareness = displayer.GetAttributeText(full.Awareness, effective.Awareness),
                Intellect = displayer.GetAttributeText(full.Intellect, effective.Intellect),
                Bravery = displayer.GetAttributeText(full.Bravery, effective.Bravery)
            };

            return txt;
        }
        
        /// <summary>
        /// Formats each value as it currently reads from attrs, so an AttributeSetEqInfluenced
        /// shows penalized values and an AttributeSetTrainable shows its current levels.
        /// </summary>
        public TextAttributeSet Convert(IAttributeSet attrs) {
            var txt = new TextAttributeSet {
                Strength = ReadableValue.NumberToString(attrs.Strength),
                Constitution = ReadableValue.NumberToString(attrs.Constitution),
                Endurance = ReadableValue.NumberToString(attrs.Endurance),
                Quickness = ReadableValue.NumberToString(attrs.Quickness),
                Coordination = ReadableValue.NumberToString(attrs.Coordination),
                Charisma = ReadableValue.NumberToString(attrs.Charisma),
                Awareness = ReadableValue.NumberToString(attrs.Awareness),
                Intellect = ReadableValue.NumberToString(attrs.Intellect),
                Bravery = ReadableValue.NumberToString(attrs.Bravery)
            };

            return txt;
        }
        
        /// <summary>
        /// Reads BaseValue from each levelable attribute, rather than the level that
        /// AttributeSetTrainable's int properties return through GetLevel.
        /// </summary>
        public TextAttributeSet ConvertBaseValues(IAttributeSetLevelable attrs) {
            var txt = new TextAttributeSet {
                Strength = ReadableValue.NumberToString(attrs.LevelableStrength.BaseValue),
                Constitution = ReadableValue.NumberToString(attrs.LevelableConstitution.BaseValue),
                Endurance = ReadableValue.NumberToString(attrs.LevelableEndurance.BaseValue),
                Quickness = ReadableValue.NumberToString(attrs.LevelableQuickness.BaseValue),
                Coordination = ReadableValue.NumberToString(attrs.LevelableCoordination.BaseValue),
                Charisma = ReadableValue.NumberToString(attrs.LevelableCharisma.BaseValue),
                Awareness = ReadableValue.NumberToString(attrs.LevelableAwareness.BaseValue),
                Intellect = ReadableValue.NumberToString(attrs.LevelableIntellect.BaseValue),
                Bravery = ReadableValue.NumberToString(attrs.LevelableBravery.BaseValue)
            };

            return txt;
        }

        private void OnValidate() {
        }

    }

}
