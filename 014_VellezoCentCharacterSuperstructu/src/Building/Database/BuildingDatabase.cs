/*
 * Stores building work assets in a serialized list and looks them up by Id through a dictionary
 * built from that list. The dictionary is not serialized, so OnEnable and SetBuildingWorks rebuild
 * it.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Building.Database
{
    public class BuildingDatabase : ScriptableObject
    {
        [SerializeField]
        private List<BuildingWork> buildingWorks;
        [System.NonSerialized]
        private Dictionary<string, BuildingWork> buildingWorksById;

        /// <summary>
        /// This also rebuilds the lookup, so GetBuildingWork sees these jobs at once.
        /// </summary>
        public void SetBuildingWorks(IEnumerable<BuildingWork> works)
        {
            buildingWorks.Clear();
            buildingWorks.AddRange(works);
            MakeBuildingWorkDictionary();
        }

        public IBuildingWork GetBuildingWork(string id)
        {
            // The Dictionary indexer throws KeyNotFoundException for an unknown id.
            return buildingWorksById[id];
        }

        private void OnEnable()
        {
            MakeBuildingWorkDictionary();
        }

        private void MakeBuildingWorkDictionary()
        {
            if (buildingWorksById == null)
            {
                buildingWorksById = new Dictionary<string, BuildingWork>();
            }
            else
            {
                buildingWorksById.Clear();
            }

            foreach (var p in buildingWorks)
            {
                // Indexer assignment lets a duplicate Id replace the earlier entry, so the last
                // work with that Id in the list wins.
                buildingWorksById[p.Id] = p;
            }
        }
    }
}
