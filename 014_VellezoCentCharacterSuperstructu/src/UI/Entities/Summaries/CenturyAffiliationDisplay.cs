/*
 * Writes a century's cohort and legion strings into two text fields, with no formatting or checks
 * on the values.
 */
using TMPro;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.UI.Entities.Summaries
{
	public class CenturyAffiliationDisplay : MonoBehaviour
	{
		[SerializeField]
		private TMP_Text txtCohort = null;
		[SerializeField]
		private TMP_Text txtLegion = null;

		public void DisplayAffiliation(string cohort, string legion)
		{
			txtCohort.SetText(cohort);
			txtLegion.SetText(legion);
		}

		private void OnValidate()
		{
			
		}
	}
}
