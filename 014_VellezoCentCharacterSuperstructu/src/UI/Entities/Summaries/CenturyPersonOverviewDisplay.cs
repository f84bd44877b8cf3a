/*
 * Fills a single person's overview from a CenturyPersonOverview. The name, attributes, skills,
 * fatigue and morale go to the mandatory EntityOverviewDisplay. Health, principalis rank,
 * principalis improvements and valor go to optional displays, and only when those are assigned.
 */
using Vellezo.Cent.Characters.UI.Abilities;
using Vellezo.Cent.Characters.UI.NonAbilities;
using Vellezo.Cent.CharacterSuperstructure.Entities.Summaries;
using Vellezo.Cent.GlobalVars;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.UI.Entities.Summaries
{
	public class CenturyPersonOverviewDisplay : MonoBehaviour, ICenturyPersonOverviewDisplay
	{
		[SerializeField]
		private EntityOverviewDisplay entityDisplay = null;
		[Header("Non Mandatory Elements")]
		[SerializeField]
		private HealthDisplay healthDisplay = null;
		[SerializeField]
		private PrincipalisRankDisplay rankDisplay = null;
		[SerializeField]
		private PrincipalisImprovementsDisplay principalisImprovementsDisplay = null;
		[SerializeField]
		private Characters.UI.LevelDisplay valorDisplay = null;

		public void InitOverview(CenturyPersonOverview overview)
		{
			entityDisplay.DisplayName(overview.Legionary.ContainedCharacter.Name);
			entityDisplay.DisplayAttributes(overview.AttributesLevelable, overview.Legionary.ContainedCharacter.EffectiveAttributes);
			entityDisplay.DisplaySkills(overview.SkillsLevelable);
			var nonAbilities = overview.Legionary.ContainedCharacter.NonAbilityStats;
			entityDisplay.DisplayFatigue(nonAbilities.Fatigue);
			entityDisplay.DisplayMorale(nonAbilities.Morale, overview.MoraleStability);

			if (healthDisplay != null)
			{
				healthDisplay.LoadHealth(nonAbilities.Health);
			}

			if (rankDisplay != null)
			{
				// PrincipalisInfo may be null; the null-conditional then passes null to the rank
				// display and to the improvements display, and each of them deals with the empty
				// case.
				rankDisplay.DisplayRank(overview.PrincipalisInfo?.Rank);
			}

			if (principalisImprovementsDisplay != null)
			{
				principalisImprovementsDisplay.Publish(overview.PrincipalisInfo?.OverviewImprovements);
			}

			if (valorDisplay != null)
			{
				valorDisplay.DisplayLevel(overview.Legionary.Valor);
			}
		}

		/// <summary>
		/// Only the health display is unloaded here; EntityOverviewDisplay unloads morale and
		/// fatigue in its own OnDestroy.
		/// </summary>
		private void OnDestroy()
		{
			if (healthDisplay != null)
			{
				healthDisplay.UnloadHealth();
			}
		}

		private void OnValidate()
		{
			
		}
	}
}
