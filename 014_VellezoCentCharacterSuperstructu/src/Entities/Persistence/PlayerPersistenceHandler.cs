/*
 * A Unity ScriptableObject asset that holds inspector-assigned references to the loaders, init
 * data, broadcaster and lookup tables needed to save and restore the player. GetData and LoadData
 * each create a new saver or loader bound to the player accessor from EntityAccessor, so nothing
 * carries over between calls.
 */
using Vellezo.Cent.CharacterSuperstructure.Entities.Accessors;
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation.Staff;
using Vellezo.Cent.CharacterSuperstructure.Deeds;
using Vellezo.Cent.GlobalVars;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Entities.Persistence
{

    public class PlayerPersistenceHandler : ScriptableObject
    {
        //general
        [SerializeField] EntityAccessor entityAccessor;
        
        //creation
        [Space]
        [SerializeField] LevelableAbilitiesLoader trainableAbilitiesLoader;
        [SerializeField] TraitSetLoader traitsLoader;
        [SerializeField] OpinionSetLoader opinionsLoader;
        [SerializeField] InventoryLoader inventoryLoader;

        [Header("Player creation")]
        [SerializeField] PlayerInitData playerInitData;

        [Header("Broadcasters")]
        [SerializeField] DeedsBroadcaster deedsBroadcaster;
        
        [Header("Other data")]
        [SerializeField] DecorationDatabase decorationDB;
        [SerializeField] PrincipalesRankTable principalesRankTable;
        [SerializeField] GlobalVarsWrapper globalVarsAccessor;

        /// <summary>
        /// Snapshots the current player through a new PlayerDataSaver.
        /// </summary>
        public SavedPlayer GetData()
        {
            PlayerDataSaver saver = new PlayerDataSaver(entityAccessor.GetPlayerAccessor());
            return saver.GetSaveData();
        }

        /// <summary>
        /// Every serialized reference below is passed into a new PlayerDataLoader, so all of them
        /// must be assigned in the asset before loading.
        /// </summary>
        public void LoadData(SavedPlayer savedPlayer)
        {
            PlayerDataLoader playerDataLoader = new PlayerDataLoader(entityAccessor.GetPlayerAccessor(),
                trainableAbilitiesLoader, traitsLoader, opinionsLoader, inventoryLoader, playerInitData,
                deedsBroadcaster, decorationDB, principalesRankTable, globalVarsAccessor);

            playerDataLoader.LoadData(savedPlayer);
        }

        private void OnValidate()
        {
        }
    }
}
