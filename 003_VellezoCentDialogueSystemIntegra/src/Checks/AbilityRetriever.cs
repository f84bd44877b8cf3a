/*
 * Turns a short ability code such as "STR" or "WPN" into an integer score for either a single
 * Character or a century reached through a CenturyAccessor. OnEnable builds five code-to-lambda
 * tables. Each AbilityValue overload then tries those tables in a fixed order and returns the
 * first hit. Unit lookups also include century-only skills. A code found in no table ends in an
 * ArgumentException rather than a default value. The tables are not serialized and exist only
 * after OnEnable has run.
 */
using Vellezo.Cent.Characters;
using Vellezo.Cent.Characters.Attributes;
using Vellezo.Cent.Characters.Skills;

using Vellezo.Cent.CharacterSuperstructure.Entities.Accessors;

using Vellezo.Cent.Combat.Actions.Utilities;
using Vellezo.Cent.Combat.Formation.Utils;

using System;
using System.Collections.Generic;

using UnityEngine;

namespace Vellezo.Cent.DialogueSystemIntegration.Checks
{
    // This inherits from ScriptableObject as a convenient way to use the Unity Inspector.
    // It does not store any data to be persisted.
    public class AbilityRetriever : ScriptableObject
    {
        /// <summary>
        /// Attribute codes mapped to readers on an IAttributeSet; both AbilityValue overloads and
        /// AttributeValue consult this table first.
        /// </summary>
        [NonSerialized]
        private Dictionary<string, Func<IAttributeSet, int>> attributeRetriever;
        [NonSerialized]
        private Dictionary<string, Func<ISkillSet, int>> directSkillRetriever;
        [NonSerialized]
        private Dictionary<string, Func<ICenturySkillSet, int>> directCenturySkillRetriever;

        /// <summary>
        /// WPN, DEF and TDF are computed by CombatValuesRetriever for one character. The unit table
        /// below reuses the same codes with BattleValuesRetriever, so the overload the caller picks
        /// decides which calculation runs.
        /// </summary>
        [NonSerialized]
        private Dictionary<string, Func<Character, int>> complexIndividualSkillRetriever;
        [NonSerialized]
        private Dictionary<string, Func<CharacterSuperstructure.Entities.Formation.MilitaryUnit, int>> complexUnitSkillRetriever;

        /// <summary>
        /// Every table is rebuilt here. Dictionary.Add throws on a repeated key, so a code may
        /// appear only once per table, though it may sit in both the individual and unit tables.
        /// Keys use the default ordinal comparer, so "str" does not match "STR".
        /// </summary>
        private void OnEnable()
        {
            attributeRetriever = new Dictionary<string, Func<IAttributeSet, int>>();
            attributeRetriever.Add("AWA", attrs => attrs.Awareness);
            attributeRetriever.Add("BRV", attrs => attrs.Bravery);
            attributeRetriever.Add("CHA", attrs => attrs.Charisma);
            attributeRetriever.Add("CON", attrs => attrs.Constitution);
            attributeRetriever.Add("CRD", attrs => attrs.Coordination);
            attributeRetriever.Add("EDR", attrs => attrs.Endurance);
            attributeRetriever.Add("INT", attrs => attrs.Intellect);
            attributeRetriever.Add("QCK", attrs => attrs.Quickness);
            attributeRetriever.Add("STR", attrs => attrs.Strength);

            directSkillRetriever = new Dictionary<string, Func<ISkillSet, int>>();
            directSkillRetriever.Add("DSP", skills => skills.Discipline);
            directSkillRetriever.Add("JAV", skills => skills.Javelin);
            directSkillRetriever.Add("SHD", skills => skills.Shield);
            directSkillRetriever.Add("SWD", skills => skills.ShortSword);

            directCenturySkillRetriever = new Dictionary<string, Func<ICenturySkillSet, int>>();
            directCenturySkillRetriever.Add("ART", skills => skills.Artillery);
            directCenturySkillRetriever.Add("ENG", skills => skills.Engineering);

            complexIndividualSkillRetriever = new Dictionary<string, Func<Character, int>>();
            complexIndividualSkillRetriever.Add("WPN", character => CombatValuesRetriever.GetWeaponSkill(character));
            complexIndividualSkillRetriever.Add("DEF", character => CombatValuesRetriever.GetDefenseSkill(character));
            complexIndividualSkillRetriever.Add("TDF", character => CombatValuesRetriever.GetThrowDefense(character));

            complexUnitSkillRetriever = new Dictionary<string, Func<CharacterSuperstructure.Entities.Formation.MilitaryUnit, int>>();
            complexUnitSkillRetriever.Add("WPN", unit => BattleValuesRetriever.GetWeaponSkill(unit));
            complexUnitSkillRetriever.Add("DEF", unit => BattleValuesRetriever.GetDefenseSkill(unit));
            complexUnitSkillRetriever.Add("TDF", unit => BattleValuesRetriever.GetThrowDefense(unit));
        }

        /// <summary>
        /// The order for a character is attributes, then direct skills, then combat-derived values.
        /// Century-only codes such as "ART" fall through to the exception. Example: "CON" returns
        /// EffectiveAttributes.Constitution, while "WPN" misses the first two tables and reaches
        /// CombatValuesRetriever.GetWeaponSkill.
        /// </summary>
        public int AbilityValue(string abilityId, Character character)
        {
            if (TryGetAttributeValue(character.EffectiveAttributes, abilityId, out int attributeValue))
                return attributeValue;
            if (TryGetSkillValue(character.Skills, abilityId, out int skillValue))
                return skillValue;
            if (TryGetComplexSkillValue(character, abilityId, out int complexSkillValue))
                return complexSkillValue;
            throw new ArgumentException("Invalid ability identifier: " + abilityId);
        }

        /// <summary>
        /// The unit version checks century-specific skills ("ART", "ENG") between direct skills and
        /// combat-derived ones. GetCenturySpecificSkills is called only when the code was neither
        /// an attribute nor a direct skill.
        /// </summary>
        public int AbilityValue(string abilityId, CenturyAccessor centuryAccessor)
        {
            CharacterSuperstructure.Entities.Formation.MilitaryUnit unit = centuryAccessor.GetUnit();
            if (TryGetAttributeValue(unit.EffectiveAttributes, abilityId, out int attributeValue))
                return attributeValue;
            if (TryGetSkillValue(unit.Skills, abilityId, out int skillValue))
                return skillValue;
            if (TryGetCenturySkillValue(centuryAccessor.GetCenturySpecificSkills(), abilityId, out int centurySkillValue))
                return centurySkillValue;
            if (TryGetComplexSkillValue(unit, abilityId, out int complexSkillValue))
                return complexSkillValue;
            throw new ArgumentException("Invalid ability identifier: " + abilityId);
        }

        /// <summary>
        /// Attribute-only lookup for callers holding just an IAttributeSet; skill codes such as
        /// "JAV" throw here.
        /// </summary>
        public int AttributeValue(string attributeId, IAttributeSet attributes)
        {
            if (TryGetAttributeValue(attributes, attributeId, out int attributeValue))
                return attributeValue;
            throw new ArgumentException("Invalid Attribute identifier: " + attributeId);
        }

        /// <summary>
        /// Each TryGet helper checks for the key and then invokes the stored lambda. On a miss it
        /// sets value to 0 and returns false so the caller moves on to the next table.
        /// </summary>
        private bool TryGetAttributeValue(IAttributeSet attributes, string abilityId, out int value)
        {
            if (attributeRetriever.ContainsKey(abilityId))
            {
                value = attributeRetriever[abilityId].Invoke(attributes);
                return true;
            }
            value = 0;
            return false;
        }

        private bool TryGetSkillValue(ISkillSet skills, string abilityId, out int value)
        {
            if (directSkillRetriever.ContainsKey(abilityId))
            {
                value = directSkillRetriever[abilityId].Invoke(skills);
                return true;
            }
            value = 0;
            return false;
        }

        private bool TryGetCenturySkillValue(ICenturySkillSet skills, string abilityId, out int value)
        {
            if (directCenturySkillRetriever.ContainsKey(abilityId))
            {
                value = directCenturySkillRetriever[abilityId].Invoke(skills);
                return true;
            }
            value = 0;
            return false;
        }

        private bool TryGetComplexSkillValue(Character character, string abilityId, out int value)
        {
            if (complexIndividualSkillRetriever.ContainsKey(abilityId))
            {
                value = complexIndividualSkillRetriever[abilityId].Invoke(character);
                return true;
            }
            value = 0;
            return false;
        }

        /// <summary>
        /// Overload resolution on the static type selects the table: a Character goes to the
        /// individual table, a MilitaryUnit to the unit table.
        /// </summary>
        private bool TryGetComplexSkillValue(CharacterSuperstructure.Entities.Formation.MilitaryUnit unit, string abilityId, out int value)
        {
            if (complexUnitSkillRetriever.ContainsKey(abilityId))
            {
                value = complexUnitSkillRetriever[abilityId].Invoke(unit);
                return true;
            }
            value = 0;
            return false;
        }
    }
}
