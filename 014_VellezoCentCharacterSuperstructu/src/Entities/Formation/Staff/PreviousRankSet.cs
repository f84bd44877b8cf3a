/*
 * Records the ids of principalis ranks a legionary has held, without duplicates, in the order they
 * were first added.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Entities.Formation.Staff
{
    public class PreviousRankSet
    {
        private List<string> previousRankIds;

        public PreviousRankSet()
        {
            previousRankIds = new List<string>();
        }

        public IEnumerable<string> PreviousRankIds => previousRankIds;

        /// <summary>
        /// Matches by id string, so only the rank's Id, not the rank object, matters.
        /// </summary>
        public bool HasHeldRank(string positionId)
        {
            return previousRankIds.Contains(positionId);
        }

        public void AddPreviousRank(string positionId)
        {
            // A repeated id only logs a Unity warning and is otherwise ignored, so each id appears
            // once.
            if (previousRankIds.Contains(positionId))
            {
                Debug.LogWarning($"The Principalis position with id {positionId} has already been registered");
                return;
            }
            
            previousRankIds.Add(positionId);
        }
    }
}
