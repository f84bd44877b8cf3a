/*
 * Turns numeric skill values into display strings with ReadableValue.NumberToString, always
 * passing false as its flag. Convert fills all eight skills. ConvertPotentialValues fills only the
 * four levelable skills from their potential values. ConvertCentury handles the two century
 * skills.
 */
namespace Vellezo.Cent.Characters.Skills
{
	using Vellezo.Cent.Common.Utils;
	using UnityEngine;

	public class SkillsToText : ScriptableObject
	{
		public TextSkillSet Convert(ISkillSet skills)
		{
			var text = new TextSkillSet
			{
				AxeMace = ReadableValue.NumberToString(skills.AxeMace, false),
				LongSword = ReadableValue.NumberToString(skills.LongSword, false),
				Polearm = ReadableValue.NumberToString(skills.Polearm, false),
				ShortSword = ReadableValue.NumberToString(skills.ShortSword, false),
				Unarmed = ReadableValue.NumberToString(skills.Unarmed, false),
				Shield = ReadableValue.NumberToString(skills.Shield, false),
				Javelin = ReadableValue.NumberToString(skills.Javelin, false),
				Discipline = ReadableValue.NumberToString(skills.Discipline, false)
			};

			return text;
		}

		public TextSkillSet ConvertPotentialValues(ISkillSetLevelable skills)
		{
			// Axe and mace, long sword, polearm and unarmed are left null here.
			var text = new TextSkillSet
			{
				ShortSword = ReadableValue.NumberToString(skills.LevelableShortSword.PotentialValue, false),
				Shield = ReadableValue.NumberToString(skills.LevelableShield.PotentialValue, false),
				Javelin = ReadableValue.NumberToString(skills.LevelableJavelin.PotentialValue, false),
				Discipline = ReadableValue.NumberToString(skills.LevelableDiscipline.PotentialValue, false)
			};

			return text;
		}

		public TextCenturySkillSet ConvertCentury(ICenturySkillSet centurySkills)
		{
			var text = new TextCenturySkillSet
			{
				Artillery = ReadableValue.NumberToString(centurySkills.Artillery, false),
				Engineering = ReadableValue.NumberToString(centurySkills.Engineering, false)
			};

			return text;
		}
	}
}
