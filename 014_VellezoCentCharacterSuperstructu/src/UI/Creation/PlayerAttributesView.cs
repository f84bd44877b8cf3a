/*
 * Writes the nine values of an IAttributeSet into nine text fields, each formatted with
 * ReadableValue.NumberToString. No state is kept, and each call overwrites all nine texts.
 */
using Vellezo.Cent.Characters.Attributes;
using Vellezo.Cent.Common.Utils;
using TMPro;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.UI.Creation
{
	public class PlayerAttributesView : MonoBehaviour
	{
		[SerializeField]
		private TMP_Text txtStrength;
		[SerializeField]
		private TMP_Text txtEndurance;
		[SerializeField]
		private TMP_Text txtConstitution;
		[SerializeField]
		private TMP_Text txtQuickness;
		[SerializeField]
		private TMP_Text txtCoordination;
		[SerializeField]
		private TMP_Text txtCharisma;
		[SerializeField]
		private TMP_Text txtAwareness;
		[SerializeField]
		private TMP_Text txtIntellect;
		[SerializeField]
		private TMP_Text txtBravery;

		/// <summary>
		/// The attribute set is dereferenced for every field, so it must be non-null. Every text
		/// field must be assigned in the inspector.
		/// </summary>
		public void ShowAttributes(IAttributeSet attributes)
		{
			txtStrength.text = ReadableValue.NumberToString(attributes.Strength);

			txtEndurance.text = ReadableValue.NumberToString(attributes.Endurance);

			txtConstitution.text = ReadableValue.NumberToString(attributes.Constitution);

			txtQuickness.text = ReadableValue.NumberToString(attributes.Quickness);

			txtCoordination.text = ReadableValue.NumberToString(attributes.Coordination);

			txtCharisma.text = ReadableValue.NumberToString(attributes.Charisma);

			txtAwareness.text = ReadableValue.NumberToString(attributes.Awareness);

			txtIntellect.text = ReadableValue.NumberToString(attributes.Intellect);

			txtBravery.text = ReadableValue.NumberToString(attributes.Bravery);
		}


		#region Editor operations
		private void OnValidate()
		{

		}
		#endregion
	}
}
