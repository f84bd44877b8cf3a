using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Vellezo.Cent.CharacterSuperstructure.Entities.Accessors;
using Vellezo.Cent.Characters.Traits;
using Vellezo.Cent.Levelable;

namespace Vellezo.Cent.CharacterSuperstructure.Creation.Century.Transfer
{
	public class CohortTransferSelector
	{
		CenturyValorFactory centuryValorFactory;

		public CohortTransferSelector(CenturyValorFactory centuryValorFactory)
		{
			this.centuryValorFactory = centuryValorFactory;
		}

		/// <summary>
		/// Returns the cohort whose increments apply after transfer. Primi ordines always get the
		/// first cohort and skip every requirement check.
		/// </summary>
		public CohortAbilityIncrement SelectCohort(ICenturyTransferData transferData, EntityAccessor entityAccessor)
		{
			PlayerAccessor playerAccessor = entityAccessor.GetPlayerAccessor();
			// The player get first Cohort ability increments if they are primi ordines.
			if (playerAccessor.GetRank().IsPrimiOrdines)
			{
				return transferData.FirstCohortIncrements;
			}
			// The other players will get promotion and demotion by checking the status of the cohorts.
			int opinionCaesar = playerAccessor.GetOpinions().Caesar.GetLevel();
			int valorPlayer = playerAccessor.GetTraits().Valor.GetLevel();

			CenturyValorCalculator calculator = centuryValorFactory.MakeCalculator();
			CenturyAccessor centuryAccessor = entityAccessor.GetCenturyAccessor();
			int valorCentury = calculator.GetCenturyValor(centuryAccessor.GetCenturyPeople(),
				centuryAccessor.GetFallenPeople());

			string oldCohortKey = centuryAccessor.GetAffiliation().CohortLocKey;
			// The eligible reputation-based cohorts, that is, the ones the player can access immediately.
			IEnumerable<CohortPromotionRequirement> eligibleCohorts = transferData.ReputationBasedCohorts;
			// Default option. The worst cohort(s) the player can access, in case the player does not qualify for anything
			CohortAbilityIncrement defaultCohortIncrement = transferData.WorstCohortIncrements;

			// We adjust the list of eligible cohorts for promotion and demotion:
			// We first filter out the cohorts not above the current one and then we get the lowest of the remaining ones.
			var sameCohort = eligibleCohorts.FirstOrDefault(c => c.CohortIncrement.Cohort.LocalizationKey == oldCohortKey);
			// When the old cohort is not among the reputation-based ones, no filtering happens and
			// every cohort is a candidate.
			if (sameCohort != null)
			{
				// Only strictly higher status counts, so a transfer never keeps or lowers the
				// cohort unless nothing higher exists.
				eligibleCohorts = eligibleCohorts.Where(c => c.Status > sameCohort.Status);
				if (eligibleCohorts.Count() > 0)
				{
					// Lowest status above the old cohort is the fallback: with statuses 1,2,3 and
					// old 1, a player meeting no thresholds still goes to 2.
					defaultCohortIncrement = eligibleCohorts.OrderBy(c => c.Status).First().CohortIncrement;
				}
				else // The character is already in the cohort with the highest status available
				{
					defaultCohortIncrement = sameCohort.CohortIncrement;
					Debug.LogWarning("The reputation-based cohorts available do not contain a cohort with a status above the Player's old cohort");
				}
			}

			// This internal function determines if the player achieve the requirements to be transferred in this cohort.
			bool EvaluateCohort(CohortPromotionRequirement cohortReq, int valorPlayer, int opinionCaesar, int valorCentury)
			{
				return valorPlayer >= cohortReq.ValorPlayer
					&& opinionCaesar >= cohortReq.OpinionCaesar
					&& valorCentury >= cohortReq.ValorCentury;
			}

			// Highest status first, so the best cohort whose three thresholds are all met wins.
			foreach (var cohortReq in eligibleCohorts.OrderByDescending(c => c.Status))
			{
				if (EvaluateCohort(cohortReq, valorPlayer, opinionCaesar, valorCentury))
				{
					return cohortReq.CohortIncrement;
				}
			}
			return defaultCohortIncrement;
		}
	}
}
