/*
 * Keeps the person summaries placed under this container so they can all release their characters
 * in one call.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Vellezo.Cent.Combat.Formation.UI
{
    public class PeopleSummaryContainer : MonoBehaviour
    {
        public Transform Transform => transform;

        public void AddSummary(PersonSummary summary) => summaries.Add(summary);

        /// <summary>
        /// Unloads each summary's person but keeps the summaries in the list. A second call unloads
        /// them again, which does nothing for summaries already emptied.
        /// </summary>
        public void UnloadSummaries()
        {
            foreach (var summary in summaries)
            {
                summary.UnloadPerson();
            }
        }

        private List<PersonSummary> summaries = new List<PersonSummary>();
    }
}
