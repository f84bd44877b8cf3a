/*
 * Builds display strings that show, for each of nine attributes and four legionary skills, the
 * generation range next to the century's own value. GetAttributes pairs each attribute's base
 * value with its range. GetSkills pairs each skill's potential value with its range. Both send
 * every pair through AbilityText, which fills the one serialized template.
 */
using Vellezo.Cent.Characters.Attributes;
using Vellezo.Cent.Characters.Skills;
using Vellezo.Cent.Common.General;
using Vellezo.Cent.Common.Rng;
using Vellezo.Cent.Localization;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Creation.Century.People
{
	public class AbilitiesRangeTextComposer : ScriptableObject
	{
		/// <summary>
		/// Template text given to the parameter setter; AbilityText sets PAR1 to the range minimum,
		/// PAR2 to the range maximum and PAR3 to the century value.
		/// </summary>
		[SerializeField]
		[Tooltip("Template used to display each Ability")]
		private string valueTemplate;

		public TextAttributeSet GetAttributes(IGenerationAbilitiesRange selections, IAttributeSetLevelable centuryAttributes)
		{
			return new TextAttributeSet()
			{
				Strength = AbilityText(centuryAttributes.LevelableStrength.BaseValue, selections.GetStrengthRange()),
				Constitution = AbilityText(centuryAttributes.LevelableConstitution.BaseValue, selections.GetConstitutionRange()),
				Endurance = AbilityText(centuryAttributes.LevelableEndurance.BaseValue, selections.GetEnduranceRange()),
				Quickness = AbilityText(centuryAttributes.LevelableQuickness.BaseValue, selections.GetQuicknessRange()),
				Coordination = AbilityText(centuryAttributes.LevelableCoordination.BaseValue, selections.GetCoordinationRange()),
				Charisma = AbilityText(centuryAttributes.LevelableCharisma.BaseValue, selections.GetCharismaRange()),
				Awareness = AbilityText(centuryAttributes.LevelableAwareness.BaseValue, selections.GetAwarenessRange()),
				Intellect = AbilityText(centuryAttributes.LevelableIntellect.BaseValue, selections.GetIntellectRange()),
				Bravery = AbilityText(centuryAttributes.LevelableBravery.BaseValue, selections.GetBraveryRange())
			};
		}

		/// <summary>
		/// Unlike GetAttributes, skills use the potential value rather than the base value as the
		/// century figure.
		/// </summary>
		public TextSkillSet GetSkills(IGenerationAbilitiesRange selections, ISkillSetLevelable centurySkills)
		{
			return new TextSkillSet()
			{
				ShortSword = AbilityText(centurySkills.LevelableShortSword.PotentialValue, selections.GetSwordRange()),
				Shield = AbilityText(centurySkills.LevelableShield.PotentialValue, selections.GetShieldRange()),
				Javelin = AbilityText(centurySkills.LevelableJavelin.PotentialValue, selections.GetJavelinRange()),
				Discipline = AbilityText(centurySkills.LevelableDiscipline.PotentialValue, selections.GetDisciplineRange())
			};
		}

		/// <summary>
		/// A new parameter setter is made on every call, so values from one ability never carry
		/// into the next; for example, a range of 3 to 7 with a century value of 5 sets PAR1=3,
		/// PAR2=7 and PAR3=5.
		/// </summary>
		private string AbilityText(int centuryValue, MinMaxInt abilityRange)
		{
			LocalizationParameterSetter lps = new LocalizationParameterSetter(valueTemplate);
			lps.SetParam("PAR1", abilityRange.Min);
			lps.SetParam("PAR2", abilityRange.Max);
			lps.SetParam("PAR3", centuryValue);
			return lps.Text;
		}
	}
}
