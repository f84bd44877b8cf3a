/*
 * Asset naming one specialization by a string id and a localizable display name.
 * SpecializationIntensity matches these assets by instance, while SpecializationRefinement
 * compares their ids.
 */
using Vellezo.Cent.Localization;
using UnityEngine;

namespace Vellezo.Cent.Camp.Training
{
	public class Specialization : ScriptableObject
	{
		[SerializeField]
		private string specializationId;
		[SerializeField]
		private LocalizableText specializationName;

		public string SpecializationId => specializationId;
		public string SpecializationName => specializationName.GetLocalizedText();

		private void OnValidate()
		{


		}
	}
}
