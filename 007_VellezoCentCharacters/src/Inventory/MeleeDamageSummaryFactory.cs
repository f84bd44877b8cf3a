/*
 * Builds a MeleeDamageSummary from a weapon and a strength score. The damage range comes from the
 * weapon and the strength modifier from the injected calculator.
 */
using Vellezo.Cent.Characters.Attributes;
using Vellezo.Cent.Common.General;
using Vellezo.Cent.Items.Weapons;

namespace Vellezo.Cent.Characters.Inventory
{
	public class MeleeDamageSummaryFactory
	{
		IStrengthDamageCalculator damageCalculator;
		public MeleeDamageSummaryFactory(IStrengthDamageCalculator strengthDamageCalculator)
		{
			damageCalculator = strengthDamageCalculator;
			
		}

		public MeleeDamageSummary MakeMeleeDamageSummary(IWeapon weapon, int strength)
		{
			MinMaxInt baseWeaponDamage = new MinMaxInt(weapon.DamageMin, weapon.DamageMax);
			// The weapon's own StrengthDivisor goes in with the strength, so two weapons can get
			// different modifiers from the same strength.
			int strengthMod = damageCalculator.GetStrengthDamage(strength, weapon.StrengthDivisor);
			MeleeDamageSummary summary = new MeleeDamageSummary(baseWeaponDamage, strengthMod);

			return summary;
		}
	}
}
