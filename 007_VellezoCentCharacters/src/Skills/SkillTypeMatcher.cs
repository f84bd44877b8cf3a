/*
 * Maps a weapon skill type to the matching value in a skill set.
 */
namespace Vellezo.Cent.Characters.Skills
{
	using System;
	using Vellezo.Cent.Items.Weapons;

	public static class SkillTypeMatcher
	{
		public static int SkillValue(ISkillSet skills, WeaponSkillType skillType)
		{
			switch (skillType)
			{
				case WeaponSkillType.AxeMace:
					return skills.AxeMace;
				case WeaponSkillType.LongSword:
					return skills.LongSword;
				case WeaponSkillType.Polearm:
					return skills.Polearm;
				case WeaponSkillType.ShortSword:
					return skills.ShortSword;
				case WeaponSkillType.Unarmed:
					return skills.Unarmed;
				default:
					// Only the five weapon types above map; any other value throws
					// ArgumentOutOfRangeException.
					throw new ArgumentOutOfRangeException("skillType", "Unrecognized weapon skill type");
			}
		}
	}
}
