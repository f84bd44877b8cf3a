/*
 * Asset data for one cohort: its localizable name plus integer modifiers for nine base attributes,
 * four legionary potential skills and two century skills, all exposed read-only.
 * CohortIncrementApplier adds these modifiers to a character's or a century's values. When a
 * cohort is chosen for a transfer, the localization key of this name is compared with the
 * century's affiliation.
 */
using Vellezo.Cent.Characters.Attributes;
using Vellezo.Cent.Characters.Skills;
using Vellezo.Cent.Localization;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Creation.Century.Transfer
{
	public class CohortAbilityIncrement : ScriptableObject
	{
		/// <summary>
		/// Its LocalizationKey identifies the cohort when cohort selection matches it against the
		/// century's current cohort key.
		/// </summary>
		[SerializeField]
		private LocalizableText cohort;

		[Header("Base Attributes - modifiers")]
		[SerializeField]
		private int strength;
		[SerializeField]
		private int constitution;
		[SerializeField]
		private int endurance;
		[SerializeField]
		private int quickness;
		[SerializeField]
		private int coordination;
		[Space]
		[SerializeField]
		private int charisma;
		[SerializeField]
		private int awareness;
		[SerializeField]
		private int intellect;
		[SerializeField]
		private int bravery;

		[Header("Potential Skills - modifiers")]
		[SerializeField]
		private int shortSword;
		[SerializeField]
		private int shield;
		[SerializeField]
		private int javelin;
		[SerializeField]
		private int discipline;

		/// <summary>
		/// Century-level skills that are applied to the century skill set rather than to individual
		/// legionaries; they have no header of their own, so the inspector shows them after the
		/// potential skills.
		/// </summary>
		[SerializeField]
		private int artillery;
		[SerializeField]
		private int engineering;

		public LocalizableText Cohort => cohort;
		public int Strength => strength;
		public int Constitution => constitution;
		public int Endurance => endurance;
		public int Quickness => quickness;
		public int Coordination => coordination;
		public int Charisma => charisma;
		public int Awareness => awareness;
		public int Intellect => intellect;
		public int Bravery => bravery;
		public int ShortSword => shortSword;
		public int Shield => shield;
		public int Javelin => javelin;
		public int Discipline => discipline;
		public int Artillery => artillery;
		public int Engineering => engineering;
	}
}
