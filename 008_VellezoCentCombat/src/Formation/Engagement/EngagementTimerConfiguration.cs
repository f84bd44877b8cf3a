/*
 * Unity asset holding the engagement timer's settings: the duration range, the size of the
 * disengaging window, and one descriptive status entry per cohort stage.
 */
using Vellezo.Cent.Common.General;
using UnityEngine;
using System.Linq;
using System.Collections.Generic;

namespace Vellezo.Cent.Combat.Formation.Engagement
{
    public class EngagementTimerConfiguration : ScriptableObject, IEngagementTimerConfiguration
    {
        
		[SerializeField]
		private MinMaxInt duration;

        [SerializeField, Tooltip("How many rounds before the end the cohort starts disengaging")]
        private int disengagingFromEnd;

        [SerializeField]
        private List<EngagementCohortStatus> cohortEngagementDescriptions;
        public MinMaxInt Duration => duration;
        public int DisengagingFromEnd => disengagingFromEnd;
        
		/// <summary>
		/// Returns the first entry whose stage matches, so any later duplicate is ignored. When no
		/// entry matches, it returns the type's default value.
		/// </summary>
		public EngagementCohortStatus GetEngagementStatus(EngagementCohort status)
		{
			return cohortEngagementDescriptions.FirstOrDefault(ced => ced.Engagement == status);
		}
		
        private void OnValidate()
        {
		}
    }
}
