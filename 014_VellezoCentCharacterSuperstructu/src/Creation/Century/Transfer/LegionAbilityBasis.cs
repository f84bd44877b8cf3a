/*
 * Asset holding a legion's starting values: base attributes, initial and potential legionary
 * skills, initial and potential century skills, and the divisor that scales cohort modifiers
 * before they reach initial skills. Its properties expose the plain assets through read-only
 * interfaces.
 */
using Vellezo.Cent.Characters.Attributes;
using Vellezo.Cent.Characters.Skills;
using Vellezo.Cent.Localization;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Creation.Century.Transfer
{
	public class LegionAbilityBasis : ScriptableObject
	{
		[SerializeField]
		private LocalizableText legion;

		[Header("Base Attributes")]
		[SerializeField]
		private AttributeSetPlainSO baseAttributes;

		[Header("Skills")]
		[SerializeField]
		private SkillSetLegionaryPlainSO initialSkills;
		[SerializeField]
		private SkillSetLegionaryPlainSO potentialSkills;

		[Header("Century Skills")]
		[SerializeField]
		private CenturySkillSetPlainSO initialCenturySkills;
		[SerializeField]
		private CenturySkillSetPlainSO potentialCenturySkills;
		[Space]
		[SerializeField]
		[Tooltip("The Cohort increment for the Potential of a given Skill is divided by this value "
		+ "and the result is used to increment the corresponding Initial Skill of the Century")]
		private int incrementDivisorForInitialSkills;

		public LocalizableText Legion => legion;
		public IAttributeSet BaseAttributes => baseAttributes;
		public IReadableLegionarySkillSet InitialSkills => initialSkills;
		public IReadableLegionarySkillSet PotentialSkills => potentialSkills;
		public ICenturySkillSet InitialCenturySkills => initialCenturySkills;
		public ICenturySkillSet PotentialCenturySkills => potentialCenturySkills;

		public int IncrementDivisorForInitialSkills => incrementDivisorForInitialSkills;

		private void OnValidate()
		{
		}
	}
}
