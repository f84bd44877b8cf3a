/*
 * Exposes the player's current rank, and the ids of two principales ranks from a serialized table,
 * to Dialogue System Lua scripts as six named functions. OnEnable registers them against this
 * instance and OnDisable unregisters the same names. The rank queries go through the entity
 * accessor to the player's rank on every call, so dialogue sees rank changes made after
 * registration.
 */
using Vellezo.Cent.CharacterSuperstructure.Creation.Backstory;
using Vellezo.Cent.CharacterSuperstructure.Entities.Accessors;
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation.Staff;
using PixelCrushers.DialogueSystem;
using UnityEngine;

namespace Vellezo.Cent.DialogueSystemIntegration.LuaExtensions
{
    public class LuaRankQuery : MonoBehaviour
    {
        [SerializeField]
        private EntityAccessor entityAccessor;
        
        [Header("Former ranks")]
        [SerializeField]
        private PreviousCareerRank cornicen;

        [Header("Principales")]
        [SerializeField]
        private PrincipalesRankTable principalesRanks;

        private void OnEnable()
        {
            // The names Lua calls need not match the C# methods: "IdRankOptio" and
            // "IdRankSignifer" map to GetIdCodeOptio and GetIdCodeSignifer.
            Lua.RegisterFunction("IsCohortCommander", this, SymbolExtensions.GetMethodInfo(() => IsCohortCommander()));
            Lua.RegisterFunction("IsPrimiOrdines", this, SymbolExtensions.GetMethodInfo(() => IsPrimiOrdines()));
            Lua.RegisterFunction("RankStatus", this, SymbolExtensions.GetMethodInfo(() => RankStatus()));
            Lua.RegisterFunction("RankName", this, SymbolExtensions.GetMethodInfo(() => RankName()));
            Lua.RegisterFunction("IdRankOptio", this, SymbolExtensions.GetMethodInfo(() => GetIdCodeOptio()));
            Lua.RegisterFunction("IdRankSignifer", this, SymbolExtensions.GetMethodInfo(() => GetIdCodeSignifer()));
        }

        private void OnDisable()
        {
            // These strings must match the ones registered in OnEnable exactly.
            Lua.UnregisterFunction("IsCohortCommander");
            Lua.UnregisterFunction("IsPrimiOrdines");
            Lua.UnregisterFunction("RankStatus");
            Lua.UnregisterFunction("RankName");
            Lua.UnregisterFunction("IdRankOptio");
            Lua.UnregisterFunction("IdRankSignifer");
        }
        public bool IsCohortCommander()
        {
            // Requires entityAccessor to be assigned and to yield a player with a rank; nothing
            // here checks for null.
            return entityAccessor.GetPlayerAccessor().GetRank().IsCohortCommander;
        }

        public bool IsPrimiOrdines()
        {
            return entityAccessor.GetPlayerAccessor().GetRank().IsPrimiOrdines;
        }

        private double RankStatus()
        {
            // The double return type gives Lua a plain number.
            return entityAccessor.GetPlayerAccessor().GetRank().Status;
        }
        
        private string RankName()
        {
            return entityAccessor.GetPlayerAccessor().GetRank().RankName;
        }

        private string GetIdCodeOptio()
        {
            // The id comes from the assigned table, not from the player, so it is the same
            // whatever rank the player holds.
            return principalesRanks.Optio.Id;
        }

        private string GetIdCodeSignifer()
        {
            return principalesRanks.Signifer.Id;
        }

        void OnValidate()
        {
        }
    }
}
