/*
 * Builds throw-defense tooltip text by inserting the throw-defense constants into a localized
 * formula, with one formula for a character with a shield and one without.
 */
namespace Vellezo.Cent.Characters.Skills.Tooltips
{
	using Vellezo.Cent.Characters.Skills.Constants;
	using Vellezo.Cent.Common.Placeholders;
	using Vellezo.Cent.Common.Utils;
	using Vellezo.Cent.Localization;
	using UnityEngine;

	public class ThrowDefenseFormulaComposer : ScriptableObject
	{
		[SerializeField] private LocalizableText formula;
		[SerializeField] private LocalizableText formulaShieldless;

		public string GetFormula()
		{
			return GetFormula(this.formula, ConstantsSkill.THROW_DEFENSE_DIVISOR_SHIELD);
		}

		public string GetFormulaShieldless()
		{
			return GetFormula(this.formulaShieldless, ConstantsSkill.THROW_DEFENSE_DIVISOR_SHIELDLESS);
		}

		/// <summary>
		/// The array order, defense divisor, then throw divisor, then fixed penalty, must match the
		/// placeholder order in both localized formulas and the terms of GetThrowDefense.
		/// </summary>
		private string GetFormula(LocalizableText formula, int defenseDivisor)
		{
			string divisorStr = ReadableValue.NumberToString(defenseDivisor, false);
			string weaponSkillDivisorStr = ReadableValue.NumberToString(ConstantsSkill.THROW_DEFENSE_DIVISOR_THROW, false);
			string constantStr = ReadableValue.NumberToString(ConstantsSkill.THROW_DEFENSE_PENALTY_FIXED, false);
			return PlaceholderComposer.MultipleParamSet(formula, new[] { divisorStr, weaponSkillDivisorStr, constantStr });
		}

		private void OnValidate()
		{
		}
	}
}
