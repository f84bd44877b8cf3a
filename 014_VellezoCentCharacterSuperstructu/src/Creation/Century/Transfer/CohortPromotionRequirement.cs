/*
 * Asset that pairs a cohort's modifiers with the minimum Caesar opinion, player valor and century
 * valor needed to be transferred into it, plus a status used to rank cohorts.
 */
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Creation.Century.Transfer
{
	public class CohortPromotionRequirement : ScriptableObject
	{
		[SerializeField]
		private CohortAbilityIncrement cohortIncrement;
		[SerializeField]
		private int opinionCaesar;
		[SerializeField]
		private int valorPlayer;
		[SerializeField]
		private int valorCentury;
		/// <summary>
		/// Cohort selection keeps only the cohorts whose status is above the current cohort's, then
		/// tries them from the highest status down.
		/// </summary>
		[Space]
		[SerializeField]
		[Tooltip("The importance of the cohort. The higher the number, the higher the importance." +
			" The tenth cohort has 1, the others have a progressively higher value")]
		private int status;

		public CohortAbilityIncrement CohortIncrement => cohortIncrement;
		public int OpinionCaesar => opinionCaesar;
		public int ValorPlayer => valorPlayer;
		public int ValorCentury => valorCentury;
		public int Status => status;

		private void OnValidate()
		{
		}
	}
}
