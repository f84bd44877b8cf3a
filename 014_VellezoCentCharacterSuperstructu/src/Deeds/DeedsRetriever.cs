using Vellezo.Cent.CharacterSuperstructure.Entities;
using Vellezo.Cent.CharacterSuperstructure.Entities.Accessors;
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Deeds
{
    /// <summary>
    /// Retrieves Deeds (Possession of Awards, killed enemies) for a particular person in a formation
    /// This is the model on the view, model, controller basis
    /// </summary>
    public class DeedsRetriever
    {
        private PlayerAccessor playerAccessor;
        private CenturyPersonSet centuryPeople;

        /// <summary>
        /// The century people set is fetched once here and kept for the lifetime of this object.
        /// </summary>
        public DeedsRetriever(EntityAccessor entityAccessor)
        {
            playerAccessor = entityAccessor.GetPlayerAccessor();
            centuryPeople = entityAccessor.GetCenturyAccessor().GetCenturyPeople();
        }

        /// <summary>
        /// Returns the character name associated with given character Id
        /// Returns empty string if character could not be  found
        /// </summary>
        public string GetCharacterName(long characterId)
        {
            // The player is checked before the century, so the player's id resolves to player data
            // even if a legionary has the same id.
            if (playerAccessor.IsPlayer(characterId))
            {
                return playerAccessor.GetName();
            }
            Legionary legionary;
            // A missing character only logs a warning. Callers receive an empty value and never an
            // exception.
            if (!centuryPeople.TryGetById(characterId, out legionary))
            {
                Debug.LogWarning($"Character with id \"{characterId}\" could not be found, the name cannot be retrieved");
                return string.Empty;
            }
            return legionary.LegionaryName.GetCharacterName();
        }

        /// <summary>
        /// Returns the wounded enemies register associated with given character
        /// Returns empty list if character could not be found
        /// </summary>
        public IReadOnlyCollection<WoundedEnemy> GetWoundedEnemies(long characterId)
        {
            if (playerAccessor.IsPlayer(characterId))
            {
                return playerAccessor.GetWoundedEnemies().GetAsCollection();
            }
            Legionary legionary;
            if (!centuryPeople.TryGetById(characterId, out legionary))
            {
                Debug.LogWarning($"Character with id \"{characterId}\" could not be found, the list of wounded enemies cannot be retrieved");
                // Returns a shared, non-allocating empty array, so callers must not try to cast it
                // and modify it.
                return Array.Empty<WoundedEnemy>();
            }
            return legionary.WoundedEnemies.GetAsCollection();
        }

        /// <summary>
        /// Returns the decoration case associated with given character
        /// Returns empty list if character could not be  found
        /// </summary>
        public IReadOnlyCollection<DecorationQuantity> GetDecorationCase(long characterId)
        {
            if (playerAccessor.IsPlayer(characterId))
            {
                // Returns the live values of the player's case, not a copy.
                return playerAccessor.GetDecorations().GetQuantities();
            }
            Legionary legionary;
            if (!centuryPeople.TryGetById(characterId, out legionary))
            {
                Debug.LogWarning($"Character with id \"{characterId}\" could not be found, the list of decorations cannot be retrieved");
                return Array.Empty<DecorationQuantity>();
            }
            return legionary.Decorations.GetQuantities();
        }
    }
}
