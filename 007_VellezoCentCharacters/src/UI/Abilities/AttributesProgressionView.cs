/*
 * Fills a container with one row per Character Attribute, nine in all, each built from a prefab
 * instance. DisplayAttributes pairs each levelable attribute with its effective value from a
 * second set and sends it down one of two paths. The first five get a full
 * AttributeProgressionDisplay with level, base value and XP slider. The four mind attributes get a
 * TextPair holding only the name and the level text.
 */
using Vellezo.Cent.Characters.Attributes;
using Vellezo.Cent.Common.UI;
using UnityEngine;

namespace Vellezo.Cent.Characters.UI.Abilities
{
    /// <summary>
    /// A component used to display the progressions of Character Attributes
    /// </summary>
    public class AttributesProgressionView : MonoBehaviour
    {
        /// <summary>Prefab of Attribute progression display</summary>
        [SerializeField] private AttributeProgressionDisplay attributeProgressionPrefab = default;

        /// <summary>Prefab of Mind Attribute progression display</summary>
        [SerializeField] private TextPair mindAttributePrefab = default;

        /// <summary>Container where Attribute progression displays will be instantiated</summary>
        [SerializeField, Tooltip("The container of the Attributes displayed")] 
        private Transform container = default;


        /// <summary>
        /// nameRetriever supplies the label of each row; displayer is only used for the
        /// mind-attribute rows, since full rows format their level through their own displayer.
        /// </summary>
        [Space]
        [SerializeField] private AttributeNameRetriever nameRetriever = default;
        [SerializeField] private AttributeEffectiveDisplayer displayer = default;


        /// <summary>
        /// Displays the progression of the given Character Attributes
        /// </summary>
        /// <param name="attributes"></param>
        public void DisplayAttributes(IAttributeSetLevelable attributes, IAttributeSet effectiveAttributes)
        {
            // Rows are instantiated under container in call order, so the order of these calls is
            // the order of the rows among the container's children; each call adds nine new rows.
            DisplayAttribute(nameRetriever.GetStrength(), attributes.LevelableStrength, effectiveAttributes.Strength);
            DisplayAttribute(nameRetriever.GetConstitution(), attributes.LevelableConstitution, effectiveAttributes.Constitution);
            DisplayAttribute(nameRetriever.GetEndurance(), attributes.LevelableEndurance, effectiveAttributes.Endurance);
            DisplayAttribute(nameRetriever.GetQuickness(), attributes.LevelableQuickness, effectiveAttributes.Quickness);
            DisplayAttribute(nameRetriever.GetCoordination(), attributes.LevelableCoordination, effectiveAttributes.Coordination);

            // These four attributes show no progression slider and no base value, only the name
            // and the text built by displayer.
            DisplayMindAttribute(nameRetriever.GetCharisma(), attributes.LevelableCharisma, effectiveAttributes.Charisma);
            DisplayMindAttribute(nameRetriever.GetAwareness(), attributes.LevelableAwareness, effectiveAttributes.Awareness);
            DisplayMindAttribute(nameRetriever.GetIntellect(), attributes.LevelableIntellect, effectiveAttributes.Intellect);
            DisplayMindAttribute(nameRetriever.GetBravery(), attributes.LevelableBravery, effectiveAttributes.Bravery);
        }

        private void DisplayAttribute(string attributeName, ILevelableAttribute attribute, int effectiveAttribute)
        {
            AttributeProgressionDisplay instance = Instantiate(attributeProgressionPrefab, container);
            instance.SetAttributeName(attributeName);
            instance.DisplayAttribute(attribute, effectiveAttribute);
        }

        private void DisplayMindAttribute(string attributeName, ILevelableAttribute attribute, int effectiveAttribute)
        {
            var instance = Instantiate(mindAttributePrefab, container);
            // When level and effective value match, the text is just the number; otherwise, for
            // example with level 12 and effective 10, it is the 10 in the lowered colour followed
            // by (12).
            instance.SetContent(attributeName, displayer.GetAttributeText(attribute.GetLevel(), effectiveAttribute)); 
            //no need for progression
        }


        // -- Editor part --

        private void OnValidate()
        {
        }
    }
}
