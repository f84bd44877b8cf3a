/*
 * Base asset for a kind of combat: subclasses pick the damage reducer, and the health label is
 * localized again on every read.
 */
using Vellezo.Cent.Combat.Armor;
using UnityEngine;
using Vellezo.Cent.Localization;

namespace Vellezo.Cent.Combat
{
	public abstract class CombatType : ScriptableObject
	{
		[Tooltip("Title appearing for the Health field on the combat UI")]
		[SerializeField]
		protected LocalizableText healthFieldTitle = null;

		public abstract IDamageReducer MakeDamageReducer();
		public string HealthFieldTitle => healthFieldTitle.GetLocalizedText();

		protected void OnValidate()
		{
		}
	}
}
