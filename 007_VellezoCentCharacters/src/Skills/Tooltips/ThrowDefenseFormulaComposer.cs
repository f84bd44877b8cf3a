namespace Vellezo.Cent.Characters.Skills.Tooltips
{
	using Vellezo.Cent.Common.Placeholders;
	using Vellezo.Cent.Common.Utils;
	using Vellezo.Cent.Localization;
	using UnityEngine;

	/// <summary>
	/// Builds tooltip text for the throw-defense formula. Its divisors and constant must match
	/// GetThrowDefense.
	/// </summary>
	public class ThrowDefenseFormulaComposer : ScriptableObject
	{
		[SerializeField] private LocalizableText formula;
		[SerializeField] private LocalizableText formulaShieldless;

		public string GetFormula()
		{
			// 2 and 4 mirror the denominator used in GetThrowDefense with a shield and without
			// one.
			return GetFormula(this.formula, 2);
		}

		public string GetFormulaShieldless()
		{
			return GetFormula(this.formulaShieldless, 4);
		}

		private string GetFormula(LocalizableText formula, int defenseDivisor)
		{
			string divisorStr = ReadableValue.NumberToString(defenseDivisor, false);
			string weaponSkillDivisorStr = ReadableValue.NumberToString(2, false);
			// This is the same -10 that GetThrowDefense adds.
			string constantStr = ReadableValue.NumberToString(-10, false);
			return PlaceholderComposer.MultipleParamSet(formula, new[] { divisorStr, weaponSkillDivisorStr, constantStr });
		}

		private void OnValidate()
		{
		}
	}
}
