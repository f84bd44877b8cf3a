/*
 * Asset that stores standalone combat and battle configurations and looks them up by id. The
 * serialized lists hold the data. The two dictionaries are not serialized and are rebuilt from the
 * lists in OnEnable and whenever a setter replaces a list, so lists and dictionaries stay in step
 * as long as the lists change only through the setters.
 */
using Vellezo.Cent.Combat.Formation;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Vellezo.Cent.Combat.Database
{
    public class CombatDatabase : ScriptableObject, ICombatDatabase
    {
        [SerializeField]
        private List<StandaloneCombatConfiguration> standaloneCombats = default;

        [SerializeField]
        private List<BattleConfiguration> battles = default;

        [NonSerialized]
        private Dictionary<string, StandaloneCombatConfiguration> saCombatsById;

        [NonSerialized]
        private Dictionary<string, BattleConfiguration> battlesById;

        /// <summary>
        /// Replaces the current list of Standalone Combats with the passed arguments
        /// </summary>
        /// <param name="combats">The list of Standalone Combats</param>
        public void SetStandaloneCombats(IEnumerable<StandaloneCombatConfiguration> combats)
        {
            standaloneCombats.Clear();
            standaloneCombats.AddRange(combats);
            MakeStandaloneCombatDictionary();
        }

        /// <summary>
        /// Like SetStandaloneCombats, this also rebuilds battlesById.
        /// </summary>
        public void SetBattles(IEnumerable<BattleConfiguration> battles)
        {
            this.battles.Clear();
            this.battles.AddRange(battles);
            MakeBattleDictionary();
        }

        /// <summary>
        /// Returns the Standalone Combat with the specified ID
        /// </summary>
        /// <param name="id">The ID of the desired Fight</param>
        /// <returns>The Fight with the specified ID</returns>
        public StandaloneCombatConfiguration GetStandaloneCombat(string id)
        {
            // An unknown id throws KeyNotFoundException rather than returning null; GetBattle
            // behaves the same way.
            return saCombatsById[id];
        }

        public BattleConfiguration GetBattle(string id)
        {
            return battlesById[id];
        }

        /// <summary>
        /// Runs when Unity loads or enables the asset, filling both lookup tables before any getter
        /// uses them.
        /// </summary>
        private void OnEnable()
        {
            MakeStandaloneCombatDictionary();
            MakeBattleDictionary();
        }

        private void MakeStandaloneCombatDictionary()
        {
            // The dictionary is created on the first build and cleared on later ones, so entries
            // removed from the list do not linger.
            if (saCombatsById == null)
            {
                saCombatsById = new Dictionary<string, StandaloneCombatConfiguration>();
            }
            else
            {
                saCombatsById.Clear();
            }

            foreach (StandaloneCombatConfiguration standaloneCombat in standaloneCombats)
            {
                // Assigning through the indexer means a duplicate id does not throw: the later
                // entry in the list replaces the earlier one. The battle dictionary follows the
                // same rule.
                saCombatsById[standaloneCombat.Id] = standaloneCombat;
            }
        }

        private void MakeBattleDictionary()
        {
            if (battlesById == null)
            {
                battlesById = new Dictionary<string, BattleConfiguration>();
            }
            else
            {
                battlesById.Clear();
            }

            foreach (BattleConfiguration battle in battles)
            {
                battlesById[battle.Id] = battle;
            }
        }
    }
}
