/*
 * Exposes the century's people to Dialogue System Lua scripts, so that conversations can read the
 * current lead and century members and pick which character becomes the lead. Enabling the
 * component registers each query under a Lua name, and disabling it removes the same names.
 * Queries read names, ids and presence flags from the lead held in the main-characters storage or
 * from the century set fetched from the entity accessor on every call. Selectors replace the
 * storage contents with exactly one chosen character, or clear it outright. Because Lua numbers
 * arrive as doubles, indices and ids are converted on the way in and ids returned as doubles.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Vellezo.Cent.Characters;
using Vellezo.Cent.CharacterSuperstructure.Entities;
using Vellezo.Cent.CharacterSuperstructure.Entities.Accessors;
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation;
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation.Staff;
using Vellezo.Cent.Common.Rng;
using Vellezo.Cent.DialogueSystemIntegration.Checks;
using Vellezo.Cent.DialogueSystemIntegration.LuaExtensions.Utils;
using Vellezo.Cent.DialogueSystemIntegration.Storage;
using PixelCrushers.DialogueSystem;
using UnityEngine;

namespace Vellezo.Cent.DialogueSystemIntegration.LuaExtensions
{
    /// <summary>
    /// Contains registration of functions related to setting and retrieving characters.
    /// </summary>
    internal class LuaCharacterSelector : MonoBehaviour
    {
        /// <summary>
        /// Assigned in the Unity inspector; the century and the player character are both reached
        /// through this accessor on every call, so results always reflect the current century
        /// rather than a cached copy.
        /// </summary>
        [SerializeField] private EntityAccessor entityAccessor;
        /// <summary>
        /// Holds the current lead; the name and id queries read from it, and every selector
        /// rewrites it.
        /// </summary>
        [SerializeField] private MainCharactersStorage mainCharactersStorage;
        /// <summary>
        /// Maps an ability code and a character to a numeric value; the best/worst selectors sort
        /// by it.
        /// </summary>
        [SerializeField] [Space] private AbilityRetriever abilityRetriever;

        /// <summary>
        /// Registration happens on enable so the Lua functions exist only while this component is
        /// active, and each Lua name is bound to this instance's method.
        /// </summary>
        private void OnEnable()
        {
            // Some functions use nameof so the Lua name tracks the C# method, while others use
            // literal names; OnDisable must repeat each literal exactly or that function stays
            // registered after disable.
            Lua.RegisterFunction(
                nameof(IsLeadAlive),
                this,
                SymbolExtensions.GetMethodInfo(() => IsLeadAlive()));
            Lua.RegisterFunction(
                "LeadName",
                this,
                SymbolExtensions.GetMethodInfo(() => GetLeadNameSimplified()));
            Lua.RegisterFunction(
                "LeadNameFull",
                this,
                SymbolExtensions.GetMethodInfo(() => GetLeadNameFull()));
            Lua.RegisterFunction(
                "LeadId",
                this,
                SymbolExtensions.GetMethodInfo(() => GetLeadId()));

            // Lua callers pass the simplified flag, choosing between the simplified and the full
            // character name.
            Lua.RegisterFunction(
                "NameOptio",
                this,
                SymbolExtensions.GetMethodInfo(() => GetNameOptio(false)));
            Lua.RegisterFunction(
                "NameSignifer",
                this,
                SymbolExtensions.GetMethodInfo(() => GetNameSignifer(false)));
            Lua.RegisterFunction(
                "NameTesserarius",
                this,
                SymbolExtensions.GetMethodInfo(() => GetNameTesserarius(false)));
            Lua.RegisterFunction(
                "NameNotable",
                this,
                SymbolExtensions.GetMethodInfo(() => GetNameNotable(0, false)));

            Lua.RegisterFunction(
                nameof(GetPlayer),
                this,
                SymbolExtensions.GetMethodInfo(() => GetPlayer()));
            Lua.RegisterFunction(
                nameof(GetOptio),
                this,
                SymbolExtensions.GetMethodInfo(() => GetOptio()));
            Lua.RegisterFunction(
                nameof(GetSignifer),
                this,
                SymbolExtensions.GetMethodInfo(() => GetSignifer()));
            Lua.RegisterFunction(
                nameof(GetTesserarius),
                this,
                SymbolExtensions.GetMethodInfo(() => GetTesserarius()));

            Lua.RegisterFunction(
                nameof(GetBestByAbility),
                this,
                SymbolExtensions.GetMethodInfo(() => GetBestByAbility(string.Empty, false)));
            Lua.RegisterFunction(
                nameof(GetWorstByAbility),
                this,
                SymbolExtensions.GetMethodInfo(() => GetWorstByAbility(string.Empty, false)));
            // Lua sees these as GetBestByAbilityNotable and GetWorstByAbilityNotable; they return
            // true or false instead of nothing, so scripts can tell whether a lead was chosen.
            Lua.RegisterFunction(
                "GetBestByAbilityNotable",
                this,
                SymbolExtensions.GetMethodInfo(() => GetBestByAbilityNotableIndividual(string.Empty)));
            Lua.RegisterFunction(
                "GetWorstByAbilityNotable",
                this,
                SymbolExtensions.GetMethodInfo(() => GetWorstByAbilityNotableIndividual(string.Empty)));

            Lua.RegisterFunction(
                nameof(GetPersonById),
                this,
                SymbolExtensions.GetMethodInfo(() => GetPersonById(0)));

            Lua.RegisterFunction(
                "IdOptio",
                this,
                SymbolExtensions.GetMethodInfo(() => GetIdOptio()));
            Lua.RegisterFunction(
                "IdSignifer",
                this,
                SymbolExtensions.GetMethodInfo(() => GetIdSignifer()));
            Lua.RegisterFunction(
                "IdTesserarius",
                this,
                SymbolExtensions.GetMethodInfo(() => GetIdTesserarius()));
            Lua.RegisterFunction(
                "IdNotable",
                this,
                SymbolExtensions.GetMethodInfo(() => GetIdNotable(0)));

            Lua.RegisterFunction(
                nameof(HasOptio),
                this,
                SymbolExtensions.GetMethodInfo(() => HasOptio()));
            Lua.RegisterFunction(
                nameof(HasSignifer),
                this,
                SymbolExtensions.GetMethodInfo(() => HasSignifer()));
            Lua.RegisterFunction(
                nameof(HasTesserarius),
                this,
                SymbolExtensions.GetMethodInfo(() => HasTesserarius()));
            Lua.RegisterFunction(
                "HasPeople",
                this,
                SymbolExtensions.GetMethodInfo(() => HasCenturyPeople()));
            Lua.RegisterFunction(
                "HasNotable",
                this,
                SymbolExtensions.GetMethodInfo(() => HasNotableIndividuals()));
            Lua.RegisterFunction(
                "NotableCount",
                this,
                SymbolExtensions.GetMethodInfo(() => GetNotableCount()));

            Lua.RegisterFunction(
                nameof(GetRandomPerson),
                this,
                SymbolExtensions.GetMethodInfo(() => GetRandomPerson()));
            Lua.RegisterFunction(
                nameof(GetRandomNotable),
                this,
                SymbolExtensions.GetMethodInfo(() => GetRandomNotable()));
        }

        /// <summary>
        /// Mirrors every registration in OnEnable one for one; a name added there without a
        /// matching entry here remains callable from Lua after this component is disabled.
        /// </summary>
        private void OnDisable()
        {
            Lua.UnregisterFunction(nameof(IsLeadAlive));
            Lua.UnregisterFunction("LeadName");
            Lua.UnregisterFunction("LeadNameFull");
            Lua.UnregisterFunction("LeadId");

            Lua.UnregisterFunction("NameOptio");
            Lua.UnregisterFunction("NameSignifer");
            Lua.UnregisterFunction("NameTesserarius");
            Lua.UnregisterFunction("NameNotable");

            Lua.UnregisterFunction(nameof(GetPlayer));
            Lua.UnregisterFunction(nameof(GetOptio));
            Lua.UnregisterFunction(nameof(GetSignifer));
            Lua.UnregisterFunction(nameof(GetTesserarius));
            Lua.UnregisterFunction(nameof(GetBestByAbility));
            Lua.UnregisterFunction(nameof(GetWorstByAbility));
            Lua.UnregisterFunction("GetBestByAbilityNotable");
            Lua.UnregisterFunction("GetWorstByAbilityNotable");

            Lua.UnregisterFunction(nameof(GetPersonById));

            Lua.UnregisterFunction("IdOptio");
            Lua.UnregisterFunction("IdSignifer");
            Lua.UnregisterFunction("IdTesserarius");
            Lua.UnregisterFunction("IdNotable");

            Lua.UnregisterFunction(nameof(HasOptio));
            Lua.UnregisterFunction(nameof(HasSignifer));
            Lua.UnregisterFunction(nameof(HasTesserarius));
            Lua.UnregisterFunction("HasPeople");
            Lua.UnregisterFunction("HasNotable");
            Lua.UnregisterFunction("NotableCount");

            Lua.UnregisterFunction(nameof(GetRandomPerson));
            Lua.UnregisterFunction(nameof(GetRandomNotable));
        }

        private bool IsLeadAlive()
        {
            return mainCharactersStorage.Lead.NonAbilityStats.Health.IsAlive;
        }

        private string GetLeadNameSimplified()
        {
            return mainCharactersStorage.Lead.CharacterNameContainer.GetSimplifiedName();
        }

        /// <summary>
        /// Returned as a double because Lua has a single number type.
        /// </summary>
        private double GetLeadId()
        {
            return mainCharactersStorage.Lead.Id;
        }
        
        private string GetLeadNameFull()
        {
            return mainCharactersStorage.Lead.Name;
        }

        private string GetNameOptio(bool simplified)
        {
            return GetPrincipalisName(RetrieveCenturyPeople().Optio, simplified);
        }

        private string GetNameSignifer(bool simplified)
        {
            return GetPrincipalisName(RetrieveCenturyPeople().Signifer, simplified);
        }

        private string GetNameTesserarius(bool simplified)
        {
            return GetPrincipalisName(RetrieveCenturyPeople().Tesserarius, simplified);
        }

        /// <summary>
        /// Indexes the ordered notable sequence, not the unordered one that NotableCount and
        /// HasNotable use; an index at or past the end returns an empty string rather than
        /// throwing, unlike GetIdNotable. Example: with three notables, index 2.0 gives the third
        /// name and index 3.0 gives "".
        /// </summary>
        private string GetNameNotable(double dIndex, bool simplified)
        {
            var notableIndividuals = RetrieveNotableIndividuals();
            var index = dIndex.IntegerValue();
            return notableIndividuals.Count() > index
                ? GetLegionaryName(notableIndividuals.ElementAt(index), simplified) : string.Empty;
        }

        /// <summary>
        /// The principalis is dereferenced unchecked, so scripts are expected to call the matching
        /// Has function first.
        /// </summary>
        private string GetPrincipalisName(Principalis principalis, bool simplified)
        {
            return GetLegionaryName(principalis.Legionary, simplified);
        }

        private string GetLegionaryName(Legionary legionary, bool simplified)
        {
            return simplified
                ? legionary.LegionaryName.GetSimplifiedName()
                : legionary.LegionaryName.GetCharacterName();
        }

        /// <summary>
        /// Exposed to Lua as GetPlayer, yet it only empties the main-character storage and adds
        /// nobody; the best/worst selectors reuse it for the case where the player wins.
        /// </summary>
        private void GetPlayer()
        {
            mainCharactersStorage.ClearMainChars();
        }

        /// <summary>
        /// Each of these three replaces the stored main characters with the chosen principalis's
        /// character.
        /// </summary>
        private void GetOptio()
        {
            SetAsLead(RetrieveCenturyPeople().Optio);
        }

        private void GetSignifer()
        {
            SetAsLead(RetrieveCenturyPeople().Signifer);
        }

        private void GetTesserarius()
        {
            SetAsLead(RetrieveCenturyPeople().Tesserarius);
        }

        /// <summary>
        /// Sorts every century character by ability value, highest first, and takes the first;
        /// since OrderByDescending is stable, a tie goes to whichever character GetAllCharacters
        /// yields earlier. With includePlayer, the player wins ties: best century value 7 and
        /// player value 7 gives 7 &gt;= 7, so the storage is cleared instead of setting a century
        /// character.
        /// </summary>
        private void GetBestByAbility(string abilityCode, bool includePlayer)
        {
            var bestCharacter = RetrieveCenturyPeople()
                .GetAllCharacters().OrderByDescending(c => abilityRetriever.AbilityValue(abilityCode, c)).FirstOrDefault();
            if (includePlayer)
            {
                var bestCharacterAbilityValue = abilityRetriever.AbilityValue(abilityCode, bestCharacter);
                var playerAbilityValue = abilityRetriever.AbilityValue(abilityCode, entityAccessor.GetPlayerAccessor().GetCharacter());
                if (playerAbilityValue >= bestCharacterAbilityValue)
                {
                    GetPlayer();
                    return;
                }
            }

            SetAsLead(bestCharacter);
        }

        /// <summary>
        /// Mirror of GetBestByAbility with lowest first, but the player comparison is strict, so
        /// ties go to the century character: worst value 3 and player value 3 keeps the century
        /// character, while player value 2 clears the storage.
        /// </summary>
        private void GetWorstByAbility(string abilityCode, bool includePlayer)
        {
            var worstCharacter = RetrieveCenturyPeople()
                .GetAllCharacters().OrderBy(c => abilityRetriever.AbilityValue(abilityCode, c)).FirstOrDefault();
            if (includePlayer)
            {
                var worstCharacterAbilityValue = abilityRetriever.AbilityValue(abilityCode, worstCharacter);
                var playerAbilityValue = abilityRetriever.AbilityValue(abilityCode, entityAccessor.GetPlayerAccessor().GetCharacter());
                if (playerAbilityValue < worstCharacterAbilityValue)
                {
                    GetPlayer();
                    return;
                }
            }

            SetAsLead(worstCharacter);
        }

        /// <summary>
        /// Ranks only the notable individuals, by the character each one contains; with no notables
        /// FirstOrDefault yields null, the storage is left untouched and false is returned.
        /// </summary>
        private bool GetBestByAbilityNotableIndividual(string abilityCode)
        {
            var bestNotable = RetrieveCenturyPeople().NotableIndividuals.OrderByDescending(
                c => abilityRetriever.AbilityValue(abilityCode, c.ContainedCharacter)).FirstOrDefault();
            if (bestNotable != null)
            {
                SetAsLead(bestNotable.ContainedCharacter);
                return true;
            }

            return false;
        }

        private bool GetWorstByAbilityNotableIndividual(string abilityCode)
        {
            var worstNotable = RetrieveCenturyPeople().NotableIndividuals.OrderBy(
                c => abilityRetriever.AbilityValue(abilityCode, c.ContainedCharacter)).FirstOrDefault();
            if (worstNotable != null)
            {
                SetAsLead(worstNotable.ContainedCharacter);
                return true;
            }

            return false;
        }

        /// <summary>
        /// The id is converted from the Lua double to a long; the boolean from TryGetById is
        /// ignored and the out value is tested for null instead. A missing id raises
        /// ArgumentOutOfRangeException rather than returning a flag, so the stored lead is only
        /// replaced on success.
        /// </summary>
        private void GetPersonById(double personId)
        {
            RetrieveCenturyPeople().TryGetById(personId.LongValue(), out var found);
            if (found != null)
                SetAsLead(found.ContainedCharacter);
            else
                throw new ArgumentOutOfRangeException(
                    $"No Character with id '{personId.LongValue()}' could not be found in the Century");
        }

        private double GetIdOptio()
        {
            return GetIdPrincipalis(RetrieveCenturyPeople().Optio);
        }

        private double GetIdSignifer()
        {
            return GetIdPrincipalis(RetrieveCenturyPeople().Signifer);
        }

        private double GetIdTesserarius()
        {
            return GetIdPrincipalis(RetrieveCenturyPeople().Tesserarius);
        }

        /// <summary>
        /// Unlike GetNameNotable, an index at or beyond the count throws
        /// ArgumentOutOfRangeException instead of returning a default value.
        /// </summary>
        private double GetIdNotable(double dIndex)
        {
            var notableIndividuals = RetrieveNotableIndividuals();
            var index = dIndex.IntegerValue();
            return notableIndividuals.Count() > index
                ? GetIdLegionary(notableIndividuals.ElementAt(index))
                : throw new ArgumentOutOfRangeException("Could not retrieve the id because the index of the individual was out of range.");
        }

        private double GetIdPrincipalis(Principalis principalis)
        {
            return GetIdLegionary(principalis.Legionary);
        }

        /// <summary>
        /// Every id path ends here, reading the id of the character the legionary contains.
        /// </summary>
        private double GetIdLegionary(Legionary legionary)
        {
            return legionary.ContainedCharacter.Id;
        }

        /// <summary>
        /// These null checks are the guards scripts can use before the name, id or selector
        /// functions, which dereference the principalis directly.
        /// </summary>
        private bool HasOptio()
        {
            return RetrieveCenturyPeople().Optio != null;
        }

        private bool HasSignifer()
        {
            return RetrieveCenturyPeople().Signifer != null;
        }

        private bool HasTesserarius()
        {
            return RetrieveCenturyPeople().Tesserarius != null;
        }

        /// <summary>
        /// Counts legionaries, while GetRandomPerson draws from GetAllCharacters, so the two
        /// queries read different collections of the century.
        /// </summary>
        public bool HasCenturyPeople()
        {
            var centuryPeople = RetrieveCenturyPeople();
            return centuryPeople.GetAllLegionaries().Any();
        }

        public bool HasNotableIndividuals()
        {
            var notableIndividuals = RetrieveCenturyPeople().NotableIndividuals;
            return notableIndividuals.Any();
        }

        public double GetNotableCount()
        {
            var centuryPeople = RetrieveCenturyPeople();
            return centuryPeople.NotableIndividuals.Count();
        }

        /// <summary>
        /// The list is materialised once so the count and the element lookup see the same items;
        /// the early return keeps the range from 0 to Count-1 from having -1 as its upper bound on
        /// an empty century, and in that case false tells the script that nothing changed.
        /// </summary>
        private bool GetRandomPerson()
        {
            var individuals = RetrieveCenturyPeople().GetAllCharacters().ToList();
            if (!individuals.Any()) return false;
            var randomIndex = RandomLocator.RandomGenerator.RollInterval(0, individuals.Count() - 1);
            SetAsLead(individuals.ElementAt(randomIndex));
            return true;
        }

        /// <summary>
        /// Draws from the ordered notable sequence, so indices line up with those used by
        /// NameNotable and IdNotable.
        /// </summary>
        private bool GetRandomNotable()
        {
            var notableIndividuals = RetrieveNotableIndividuals().ToList();
            if (!notableIndividuals.Any()) return false;
            var randomIndex = RandomLocator.RandomGenerator.RollInterval(0, notableIndividuals.Count() - 1);
            SetAsLead(notableIndividuals.ElementAt(randomIndex).ContainedCharacter);
            return true;
        }

        private void SetAsLead(Principalis principalisLead)
        {
            SetAsLead(principalisLead.Legionary.ContainedCharacter);
        }

        /// <summary>
        /// Clearing before adding ensures the storage holds exactly one main character, the new
        /// lead, rather than adding to the previous selection.
        /// </summary>
        private void SetAsLead(Character lead)
        {
            mainCharactersStorage.ClearMainChars();
            mainCharactersStorage.AddMainCharacter(lead);
        }

        private CenturyPersonSet RetrieveCenturyPeople()
        {
            return entityAccessor.GetCenturyAccessor().GetCenturyPeople();
        }

        /// <summary>
        /// Returns the ordered notable view; the index-based queries and the random pick use it,
        /// while HasNotable, NotableCount and the best/worst notable selectors read the unordered
        /// NotableIndividuals.
        /// </summary>
        private IEnumerable<Legionary> RetrieveNotableIndividuals()
        {
            return entityAccessor.GetCenturyAccessor().GetCenturyPeople().OrderedNotableIndividuals;
        }

        private void OnValidate()
        {
        }
    }
}
