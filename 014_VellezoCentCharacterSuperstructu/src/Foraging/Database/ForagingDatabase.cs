/*
 * Stores foraging missions as a serialized list and serves them by Id through a dictionary. The
 * dictionary is rebuilt from that list on enable and after each SetForagingMissions call.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Foraging.Database {
    
    public class ForagingDatabase : ScriptableObject {

        [SerializeField] private List<ForagingMission>      foragingMissions;
        
        /// <summary>
        /// Not serialized, so it is empty after load until MakeForagingMissionDictionary runs;
        /// OnEnable does that.
        /// </summary>
        [System.NonSerialized] private Dictionary<string, ForagingMission>  foragingMissionsById;

        
        
        /// <summary>
        /// Replaces the list and rebuilds the lookup, so GetForagingMission sees the new missions.
        /// </summary>
        public void SetForagingMissions(IEnumerable<ForagingMission> missions) {
            foragingMissions.Clear();
            foragingMissions.AddRange(missions);
            MakeForagingMissionDictionary();
        }

        public IForagingMission GetForagingMission(string id) {
            // An unknown id throws KeyNotFoundException from the dictionary indexer.
            return foragingMissionsById[id];
        }

        private void OnEnable() {
            MakeForagingMissionDictionary();
        }

        private void MakeForagingMissionDictionary() {
            if (foragingMissionsById == null) {
                foragingMissionsById = new Dictionary<string, ForagingMission>();
            }
            else {
                foragingMissionsById.Clear();
            }
            
            foreach (var foragingMission in foragingMissions) {
                // Indexer assignment rather than Add, so a duplicate Id keeps the later mission
                // instead of throwing.
                foragingMissionsById[foragingMission.Id] = foragingMission;
            }
        }
        
    }
}
