/*
 * ScriptableObject that keeps the main characters for dialogue and falls back to the player
 * character when none have been added. The list is cleared on request or when the game-abandoned
 * broadcaster signals; that subscription is held only while the asset is enabled.
 */
using Vellezo.Cent.Characters;
using Vellezo.Cent.Common.Broadcasters;
using Vellezo.Cent.CharacterSuperstructure.Entities.Accessors;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Vellezo.Cent.DialogueSystemIntegration.Storage
{
    public class MainCharactersStorage : ScriptableObject, IMainCharactersStorage
    {
        [SerializeField] private EntityAccessor entityLayer;
        [SerializeField] private SignalBroadcaster gameAbandonedBroadcaster;

        /// <summary>
        /// NonSerialized, so the list is not saved with the asset.
        /// </summary>
        [NonSerialized] private List<Character> mainCharacters = new List<Character>();

        public IReadOnlyCollection<Character> MainCharacters
        {
            get
            {
                if (mainCharacters.Count > 0)
                {
                    return mainCharacters;
                }
                // With nothing added, a new one-element array holding the player character is
                // returned. The collection is then never empty and Lead is the player.
                return new Character[] { entityLayer.GetPlayerAccessor().GetCharacter() };
            }
        }
        public Character Lead => MainCharacters.First();

        public void AddMainCharacter(Character character)
        {
            // There is no duplicate check, so a character added twice is listed twice.
            mainCharacters.Add(character);
        }

        public void ClearMainChars()
        {
            mainCharacters.Clear();
        }

        private void OnEnable()
        {
            gameAbandonedBroadcaster.Signalling += GameAbandonedBroadcaster_Signalling;
        }

        private void OnDisable()
        {
            gameAbandonedBroadcaster.Signalling -= GameAbandonedBroadcaster_Signalling;
        }

        private void GameAbandonedBroadcaster_Signalling(object sender, EventArgs e)
        {
            ClearMainChars();
        }

        private void OnValidate()
        {
        }
    }
}
