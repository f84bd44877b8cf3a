/*
 * Shows four legionary skill values from an IReadableLegionarySkillSet in four text fields.
 */
using Vellezo.Cent.Characters.Skills;
using TMPro;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.UI.Creation
{
	public class PlayerSkillsView : MonoBehaviour
	{
		[SerializeField]
		private TMP_Text txtDiscipline;
		[SerializeField]
		private TMP_Text txtShortSword;
		[SerializeField]
		private TMP_Text txtShield;
		[SerializeField]
		private TMP_Text txtJavelin;

		/// <summary>
		/// Uses each value's own ToString rather than ReadableValue, unlike PlayerAttributesView.
		/// </summary>
		public void ShowSkills(IReadableLegionarySkillSet skills)
		{
			txtDiscipline.text = skills.Discipline.ToString();

			txtShortSword.text = skills.ShortSword.ToString();

			txtShield.text = skills.Shield.ToString();

			txtJavelin.text = skills.Javelin.ToString();
		}


		#region Editor operations
		private void OnValidate()
		{

		}
		#endregion
	}
}
