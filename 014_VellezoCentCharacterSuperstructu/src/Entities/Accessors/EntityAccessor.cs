/*
 * ScriptableObject asset that shares the player and century accessors. Initialize creates each
 * accessor, with its own new broadcaster, only if that accessor is missing, so repeated calls keep
 * existing state; until the first call both getters return null. Both fields are NonSerialized, so
 * Unity does not store them with the asset, and they start out null when the asset is loaded.
 */
using Vellezo.Cent.Characters.Attributes;
using Vellezo.Cent.Characters.NonAbilities;
using Vellezo.Cent.Characters.Skills;
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation;
using Vellezo.Cent.CharacterSuperstructure.Expertise;
using System;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Entities.Accessors
{
    public class EntityAccessor : ScriptableObject
    {
        [NonSerialized]
        private PlayerAccessor playerAccessor = null;
        [NonSerialized]
        private CenturyAccessor centuryAccessor = null;

        public bool IsInitialized
        {
            get
            {
                // True only after Initialize has created both accessors. Since Initialize fills
                // both, this is true after any completed call.
                return playerAccessor != null && centuryAccessor != null;
            }
        }

        public void Initialize()
        {
            if (playerAccessor == null)
            {
                PlayerBroadcaster playerBroadcaster = new PlayerBroadcaster();
                playerAccessor = new PlayerAccessor(playerBroadcaster);
            }

            if (centuryAccessor == null)
            {
                CenturyBroadcaster centuryBroadcaster = new CenturyBroadcaster();
                centuryAccessor = new CenturyAccessor(centuryBroadcaster);
            }
        }

        public PlayerAccessor GetPlayerAccessor()
        {
            return playerAccessor;
        }

        public CenturyAccessor GetCenturyAccessor()
        {
            return centuryAccessor;
        }
    }
}
