/*
 * Exposes the lead character's and the century's stats to Dialogue System Lua scripts as named
 * functions, which exist only while this component is enabled. OnEnable registers each private
 * query under a Lua name, and OnDisable removes the same names. Each query reads live state
 * through the serialized storage and accessors each time it is called, so nothing is cached
 * between calls. Results go back as double because Lua numbers arrive and leave as doubles;
 * integer stats widen to double without loss.
 */
using System;
using System.Linq.Expressions;
using Vellezo.Cent.Camp.Training.Accessors;
using Vellezo.Cent.Characters;
using Vellezo.Cent.Characters.Inventory.Utilities;
using Vellezo.Cent.Characters.Opinions;
using Vellezo.Cent.Characters.Traits;
using Vellezo.Cent.CharacterSuperstructure.Entities.Accessors;
using Vellezo.Cent.Combat;
using Vellezo.Cent.DialogueSystemIntegration.Checks;
using Vellezo.Cent.DialogueSystemIntegration.LuaExtensions.Utils;
using Vellezo.Cent.DialogueSystemIntegration.Notices;
using Vellezo.Cent.DialogueSystemIntegration.Storage;
using PixelCrushers.DialogueSystem;
using UnityEngine;

namespace Vellezo.Cent.DialogueSystemIntegration.LuaExtensions
{
    public class LuaStatsQuery : MonoBehaviour
    {
        /// <summary>
        /// Supplies the lead character read by GetAbility, GetAttributeLevel, GetMorale and
        /// GetSplendor; the other player queries go through entityAccessor's player accessor
        /// instead.
        /// </summary>
        [SerializeField] private MainCharactersStorage mainCharactersStorage;
        [SerializeField] private EntityAccessor entityAccessor;
        /// <summary>
        /// Source of the quality scores returned by GetAdministration, GetNurturing and
        /// GetOtherDuties.
        /// </summary>
        [SerializeField] private TrainingAccessor trainingAccessor;

        [Header("Interpreters")]
        [SerializeField] private AbilityRetriever abilityRetriever;
        [SerializeField] private StatInterpreterSet nonAbilityStatInterpreters;

        [Header("Output")]
        [SerializeField] private NoticeBuffer noticeBuffer;
        
        private void OnEnable()
        {
            // Each Lua name here must also appear in OnDisable. A name left registered would keep
            // pointing at this component after it is disabled or destroyed. Dialogue entries refer
            // to these string names, so renaming one breaks every script that calls it.
            Lua.RegisterFunction("GetAbility", this, SymbolExtensions.GetMethodInfo(() => GetAbility(String.Empty)));
            Lua.RegisterFunction("GetAbilityCentury", this, SymbolExtensions.GetMethodInfo(() => GetAbilityCentury(String.Empty)));
            Lua.RegisterFunction("AnyAbilityAbove", this, SymbolExtensions.GetMethodInfo(() => ExistsAbilityAbove(String.Empty, 0, false)));
            Lua.RegisterFunction("GetAttributeLevel", this, SymbolExtensions.GetMethodInfo(() => GetAttributeLevel(String.Empty)));
            Lua.RegisterFunction("GetAttributeLevelCentury", this, SymbolExtensions.GetMethodInfo(() => GetAttributeLevelCentury(String.Empty)));
            Lua.RegisterFunction("GetMorale", this, SymbolExtensions.GetMethodInfo(() => GetMorale()));
            Lua.RegisterFunction("GetMoraleCentury", this, SymbolExtensions.GetMethodInfo(() => GetMoraleCentury()));
            Lua.RegisterFunction("GetStressPlayer", this, SymbolExtensions.GetMethodInfo(() => GetStressPlayer()));
            Lua.RegisterFunction("GetStressCentury", this, SymbolExtensions.GetMethodInfo(() => GetStressCentury()));
            Lua.RegisterFunction("GetValor", this, SymbolExtensions.GetMethodInfo(() => GetValor()));
            Lua.RegisterFunction("GetValorPerson", this, SymbolExtensions.GetMethodInfo(() => GetValorPerson(0)));
            Lua.RegisterFunction("GetHumanitas", this, SymbolExtensions.GetMethodInfo(() => GetHumanitas()));
            Lua.RegisterFunction("GetIntegrity", this, SymbolExtensions.GetMethodInfo(() => GetIntegrity()));
            Lua.RegisterFunction("GetReligion", this, SymbolExtensions.GetMethodInfo(() => GetReligion()));
            Lua.RegisterFunction("GetOpinionCaesar", this, SymbolExtensions.GetMethodInfo(() => GetOpinionCaesar()));
            Lua.RegisterFunction("GetOpinionTroop", this, SymbolExtensions.GetMethodInfo(() => GetOpinionTroop()));
            Lua.RegisterFunction("GetAdministration", this, SymbolExtensions.GetMethodInfo(() => GetAdministration()));
            Lua.RegisterFunction("GetNurturing", this, SymbolExtensions.GetMethodInfo(() => GetNurturing()));
            Lua.RegisterFunction("GetOtherDuties", this, SymbolExtensions.GetMethodInfo(() => GetOtherDuties()));
            Lua.RegisterFunction("GetMoney", this, SymbolExtensions.GetMethodInfo(() => GetMoney()));
            Lua.RegisterFunction("GetSplendor", this, SymbolExtensions.GetMethodInfo(() => GetSplendor()));
            Lua.RegisterFunction("GetCenturySize", this, SymbolExtensions.GetMethodInfo(() => GetCenturySize()));
            Lua.RegisterFunction("GetCenturyPeopleQty", this, SymbolExtensions.GetMethodInfo(() => GetCenturyPeopleQty()));
            Lua.RegisterFunction("GetToBeGrievedCount", this, SymbolExtensions.GetMethodInfo(() => GetToBeGrievedCount()));
        }

        private void OnDisable()
        {
            // Mirrors the registration list in OnEnable one for one, so enabling the component
            // again registers every name afresh.
            Lua.UnregisterFunction("GetAbility");
            Lua.UnregisterFunction("GetAbilityCentury");
            Lua.UnregisterFunction("AnyAbilityAbove");
            Lua.UnregisterFunction("GetAttributeLevel");
            Lua.UnregisterFunction("GetAttributeLevelCentury");
            Lua.UnregisterFunction("GetMorale");
            Lua.UnregisterFunction("GetMoraleCentury");
            Lua.UnregisterFunction("GetStressPlayer");
            Lua.UnregisterFunction("GetStressCentury");
            Lua.UnregisterFunction("GetValor");
            Lua.UnregisterFunction("GetValorPerson");
            Lua.UnregisterFunction("GetHumanitas");
            Lua.UnregisterFunction("GetIntegrity");
            Lua.UnregisterFunction("GetReligion");
            Lua.UnregisterFunction("GetOpinionCaesar");
            Lua.UnregisterFunction("GetOpinionTroop");
            Lua.UnregisterFunction("GetAdministration");
            Lua.UnregisterFunction("GetNurturing");
            Lua.UnregisterFunction("GetOtherDuties");
            Lua.UnregisterFunction("GetMoney");
            Lua.UnregisterFunction("GetSplendor");
            Lua.UnregisterFunction("GetCenturySize");
            Lua.UnregisterFunction("GetCenturyPeopleQty");
            Lua.UnregisterFunction("GetToBeGrievedCount");
        }

        private double GetAbility(string abilityCode)
        {
            // Reads from the lead in mainCharactersStorage, whereas ExistsAbilityAbove reads the
            // player through entityAccessor.
            return abilityRetriever.AbilityValue(abilityCode, mainCharactersStorage.Lead);
        }

        private double GetAbilityCentury(string abilityCode)
        {
            return abilityRetriever.AbilityValue(abilityCode, entityAccessor.GetCenturyAccessor());
        }

        /// <summary>
        /// Returns true as soon as one character's ability is strictly greater than the threshold.
        /// The threshold comes from Lua as a double and is turned into an integer by LuaUtils
        /// before the comparisons. For example, with a threshold of 5, a character at exactly 5
        /// does not match and one at 6 does.
        /// </summary>
        private bool ExistsAbilityAbove(string abilityCode, double threshold, bool includePlayer)
        {
            int convertedThreshold = LuaUtils.IntegerValue(threshold);
            
            bool IsAbove(Character character)
            {
                return abilityRetriever.AbilityValue(abilityCode, character) > convertedThreshold;
            }

            // The player is checked first and only when includePlayer is true; a match there skips
            // the century loop entirely.
            if (includePlayer && IsAbove(entityAccessor.GetPlayerAccessor().GetCharacter()))
            {
                return true;
            }

            // Goes through every character in the century in order. It stops at the first match,
            // and an empty century leaves the result false.
            foreach (Character character in entityAccessor.GetCenturyAccessor().GetCenturyPeople()
                         .GetAllCharacters())
            {
                if (IsAbove(character)) return true;
            }

            return false;
        }

        private double GetAttributeLevel(string attributeCode)
        {
            // Uses the lead's attribute set, while the century variant below passes the century's
            // levelable attributes to the same retriever.
            return abilityRetriever.AttributeValue(attributeCode, mainCharactersStorage.Lead.Attributes);
        }

        private double GetAttributeLevelCentury(string attributeCode)
        {
            return abilityRetriever.AttributeValue(attributeCode, entityAccessor.GetCenturyAccessor().GetAttributesLevelable());
        }

        private double GetMorale()
        {
            return mainCharactersStorage.Lead.NonAbilityStats.Morale.CurrentMorale;
        }

        private double GetMoraleCentury()
        {
            return entityAccessor.GetCenturyAccessor().GetUnit().Morale.CurrentMorale;
        }

        private double GetStressPlayer()
        {
            return entityAccessor.GetPlayerAccessor().GetStressTracker().CurrentStress;
        }

        private double GetStressCentury()
        {
            return entityAccessor.GetCenturyAccessor().GetStressTracker().CurrentStress;
        }

        private double GetValor()
        {
            return GetTraits().Valor.GetLevel();
        }

        /// <summary>
        /// The id arrives as a Lua double and is converted to a long before lookup. It searches
        /// only the century's people, so the player is not found by id here.
        /// </summary>
        private double GetValorPerson(double personId)
        {
            entityAccessor.GetCenturyAccessor().GetCenturyPeople().TryGetById(LuaUtils.LongValue(personId), out var legionary);
            // A missing legionary logs a warning and returns 0, which a script cannot tell apart
            // from a real level of 0.
            if (legionary == null)
            {
                Debug.LogWarning($"Could not find legionary with id \"{personId}\" to read Valor");
                return 0;
            }
            return legionary.Valor.GetLevel();
        }

        private double GetHumanitas()
        {
            return GetTraits().Humanitas.GetLevel();
        }

        private double GetIntegrity()
        {
            return GetTraits().Integrity.GetLevel();
        }
        
        private double GetReligion()
        {
            return GetTraits().Religion.GetLevel();
        }

        private double GetOpinionCaesar()
        {
            return GetOpinions().Caesar.GetLevel();
        }
        
        private double GetOpinionTroop()
        {
            return GetOpinions().Troop.GetLevel();
        }

        private double GetAdministration()
        {
            // The administration and nurturing scores come from the training player accessor,
            // while other duties come from the troop accessor.
            return trainingAccessor.GetPlayerAccessor().GetAdministrationQuality().Score;
        }
        
        private double GetNurturing()
        {
            return trainingAccessor.GetPlayerAccessor().GetNurturingQuality().Score;
        }
        
        private double GetOtherDuties()
        {
            return trainingAccessor.GetTroopAccessor().GetDutiesQuality().Score;
        }

        private double GetMoney()
        {
            // Returns the cash held in the player's inventory. GetSplendor works from the lead's
            // inventory as a whole.
            return entityAccessor.GetPlayerAccessor().GetInventory().Money.Cash;
        }

        private double GetSplendor()
        {
            return SplendorInventory.TotalSplendor(mainCharactersStorage.Lead.Inventory);
        }

        private double GetCenturySize()
        {
            // RemainingMen comes from the century's size record. GetCenturyPeopleQty instead
            // counts the legionaries in the people list, so the two numbers come from separate
            // sources.
            return entityAccessor.GetCenturyAccessor().GetSize().RemainingMen;
        }

        private double GetCenturyPeopleQty()
        {
            return entityAccessor.GetCenturyAccessor().GetCenturyPeople().GetAllLegionaries().Count;
        }

        private double GetToBeGrievedCount()
        {
            // Read from the same size record as GetCenturySize.
            return entityAccessor.GetCenturyAccessor().GetSize().ToBeGrievedKo;
        }

        /// <summary>
        /// Fetches the player's trait set on every call, so each trait query sees the current
        /// state.
        /// </summary>
        private TraitSet GetTraits()
        {
            return entityAccessor.GetPlayerAccessor().GetTraits();
        }

        private OpinionSet GetOpinions()
        {
            // Fetches the player's opinion set on every call, giving the Caesar and troop queries
            // the current levels.
            return entityAccessor.GetPlayerAccessor().GetOpinions();
        }

        private void OnValidate()
        {
        }
    }
}
