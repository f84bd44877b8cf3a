/*
 * Fills a century overview screen from a CenturyOverview. The mandatory EntityOverviewDisplay
 * receives the name, attributes, skills, century skills, fatigue and morale. The affiliation and
 * size displays are optional and are used only when assigned.
 */
using Vellezo.Cent.CharacterSuperstructure.Entities.Summaries;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.UI.Entities.Summaries
{
	public class CenturyOverviewDisplay : MonoBehaviour, ICenturyOverviewDisplay
	{
		[SerializeField]
		private EntityOverviewDisplay entityDisplay = null;
		[Header("Non Mandatory Elements")]
		[SerializeField]
		private CenturyAffiliationDisplay affiliationDisplay = null;
		[SerializeField]
		private CenturySizeDisplay centurySizeDisplay = null;

		public void InitOverview(CenturyOverview overview)
		{
			entityDisplay.DisplayName(overview.Unit.GetUnitName());
			entityDisplay.DisplayAttributes(overview.AttributesLevelable, overview.Unit.EffectiveAttributes);
			entityDisplay.DisplaySkills(overview.SkillsLevelable);
			entityDisplay.DisplayCenturySkills(overview.CenturySkillsLevelable);
			entityDisplay.DisplayFatigue(overview.Unit.Fatigue);
			entityDisplay.DisplayMorale(overview.Unit.Morale, overview.MoraleStability);

			if (affiliationDisplay != null)
			{
				affiliationDisplay.DisplayAffiliation(overview.Cohort, overview.Legion);
			}

			if (centurySizeDisplay != null)
			{
				centurySizeDisplay.LoadCenturySize(overview.CenturySize);
			}
		}

		/// <summary>
		/// The size display subscribes to the century size's change event when it loads, so it is
		/// unloaded here to drop that subscription when this view is destroyed.
		/// </summary>
		private void OnDestroy()
		{
			if (centurySizeDisplay != null)
			{
				centurySizeDisplay.UnloadCenturySize();
			}
		}

		private void OnValidate()
		{
			
		}
	}
}
