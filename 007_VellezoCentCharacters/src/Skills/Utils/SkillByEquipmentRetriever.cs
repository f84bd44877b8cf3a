/*
 * Chooses skill values according to the equipped weapon and shield, and derives shieldless and
 * throw defense from them.
 */
namespace Vellezo.Cent.Characters.Skills.Utils
{
	using Vellezo.Cent.Characters.Skills.Constants;
	using Vellezo.Cent.Items.Shields;
	using Vellezo.Cent.Items.Weapons;

	public static class SkillByEquipmentRetriever
	{
		public static int GetWeaponSkill(ISkillSet skills, IWeapon weapon)
		{
			return SkillTypeMatcher.SkillValue(skills, weapon.SkillType);
		}

		public static int GetDefenseSkill(ISkillSet skills, IShield shield, IWeapon weapon)
		{
			// With a shield the shield skill is used and weapon is not read.
			if (shield != null)
			{
				return skills.Shield;
			}

			int weaponSkill = SkillByEquipmentRetriever.GetWeaponSkill(skills, weapon);
			return SkillByEquipmentRetriever.ShieldlessDefense(weaponSkill, skills.Shield);
		}

		public static int ShieldlessDefense(int weaponSkill, int shieldSkill)
		{
			// Integer division truncates: weapon 50 and shield 31 give 40, minus the reduction.
			return ((weaponSkill + shieldSkill) / 2) - ConstantsSkill.SHIELDLESS_DEFENSE_REDUCTION;
		}

		public static int GetThrowSkill(ISkillSet skills)
		{
			return skills.Javelin;
		}

		public static int GetThrowDefense(int defenseSkill, int throwSkill, IShield shield)
		{
			int shieldGuard = shield != null ? shield.Guard : 0;
			int denominator = shield == null ? ConstantsSkill.THROW_DEFENSE_DIVISOR_SHIELDLESS : ConstantsSkill.THROW_DEFENSE_DIVISOR_SHIELD;
			// Each term is divided separately with integer truncation, then the shield's guard (0
			// without a shield) and the fixed penalty are added.
			return (defenseSkill / denominator) + (throwSkill / ConstantsSkill.THROW_DEFENSE_DIVISOR_THROW) + shieldGuard + ConstantsSkill.THROW_DEFENSE_PENALTY_FIXED;
		}
	}
}
