using System.Collections.Generic;
using System.Linq;
using Vellezo.Cent.Characters.Abilities;
using Vellezo.Cent.Localization;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Creation.Formatters
{
    /// <summary>
    /// Produces sets of Modifiers that can be displayed to user
    /// </summary>
    public class ModifiersFormatter : ScriptableObject
    {
        /// <summary>
        /// For finding proper names for attributes and skills
        /// </summary>
        [SerializeField]
        private AbilityNamesSet abilityNames;

        [Tooltip("Suffix appended to the names of current Skills")]
        [SerializeField]
        private LocalizableText currentSkillSuffix;

        [Tooltip("Suffix appended to the names of potential Skills")]
        [SerializeField]
        private LocalizableText potentialSkillSuffix;

        [Tooltip("Suffix appended to the names of potential Skills")]
        [SerializeField]
        private LocalizableText moneyName;

        //Display orders

        [Tooltip("Display order priority for Attribute Modifiers")]
        [SerializeField]
        private int orderAttribute;

        [Tooltip("Display order priority for Current Skill Modifiers")]
        [SerializeField]
        private int orderSkillCurrent;

        [Tooltip("Display order priority for Potential Skill Modifiers")]
        [SerializeField]
        private int orderSkillPotential;

        /// <summary>
        /// Converts a modifier set containing requirements to a list of short strings suited for a GUI display
        /// </summary>
        /// <param name="modifiers">Modifier data</param>
        /// <returns>Prepared strings</returns>
        public IEnumerable<ModifierForDisplay> FormatModifiers(ModifierSet modifiers)
        {
            var res = new List<ModifierForDisplay>();

            FormatAttributeModifier(modifiers.Awareness, "AWA");
            FormatAttributeModifier(modifiers.Bravery, "BRV");
            FormatAttributeModifier(modifiers.Charisma, "CHA");
            FormatAttributeModifier(modifiers.Constitution, "CON");
            FormatAttributeModifier(modifiers.Coordination, "CRD");
            FormatAttributeModifier(modifiers.Endurance, "EDR");
            FormatAttributeModifier(modifiers.Intellect, "INT");
            FormatAttributeModifier(modifiers.Quickness, "QCK");
            FormatAttributeModifier(modifiers.Strength, "STR");

            FormatSkillModifiers();

            //Money
            if (modifiers.Money != 0)
            {
                const int Order = 0;
                res.Add(new ModifierForDisplay(moneyName.GetLocalizedText(), modifiers.Money, Order));
            }

            return res.OrderByDescending(m => m.OrderPriority).ThenByDescending(m => m.Value).ThenBy(m => m.Name);

            //Functions -------------------------------------------------------------

            void FormatAttributeModifier(int modifierValue, string attributeId)
            {
                if (modifierValue != 0)
                {
                    var name = abilityNames.GetAbilityName(attributeId).TranslatedName;
                    res.Add(new ModifierForDisplay(name, modifierValue, orderAttribute));
                }
            }

            void FormatSkillModifiers()
            {
                var current = currentSkillSuffix.GetLocalizedText();
                FormatSkillModifier(modifiers.Javelin, "JAV", current);
                FormatSkillModifier(modifiers.Shield, "SHD", current);
                FormatSkillModifier(modifiers.ShortSword, "SWD", current);
                FormatSkillModifier(modifiers.Discipline, "DSP", current);

                var potential = potentialSkillSuffix.GetLocalizedText();
                FormatSkillModifier(modifiers.PotentialJavelin, "JAV", potential, true);
                FormatSkillModifier(modifiers.PotentialShield, "SHD", potential, true);
                FormatSkillModifier(modifiers.PotentialShortSword, "SWD", potential, true);
                FormatSkillModifier(modifiers.PotentialDiscipline, "DSP", potential, true);
            }

            void FormatSkillModifier(int modifierValue, string skillId, string suffix, bool isPotential = false)
            {
                if (modifierValue != 0)
                {
                    var name = abilityNames.GetAbilityName(skillId).TranslatedName;
                    string description = name + " " + suffix;
                    res.Add(new ModifierForDisplay(description, modifierValue, isPotential ? orderSkillPotential : orderSkillCurrent));
                }
            }
        }

#if UNITY_EDITOR
        private void OnValidate()
        {
        }
#endif
    }
}
