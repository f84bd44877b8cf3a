/*
 * Holds one weapon's melee damage: its base min-max range and the strength modifier kept beside
 * it.
 */
using Vellezo.Cent.Characters.Attributes;
using Vellezo.Cent.Common.General;
using Vellezo.Cent.Items.Weapons;

namespace Vellezo.Cent.Characters.Inventory
{
	public class MeleeDamageSummary
	{
		MinMaxInt baseDamage;
		/// <summary>
		/// Public and writable, unlike baseDamage; the property below only reads it.
		/// </summary>
		public int strengthDamageModifier;
		public MeleeDamageSummary(MinMaxInt baseDamage, int strengthDamageModifier)
		{
			this.baseDamage = baseDamage;
			this.strengthDamageModifier = strengthDamageModifier;
		}

		public MinMaxInt BaseDamage { get { return baseDamage; } }
		public int StrengthDamageModifier { get { return strengthDamageModifier; } }
	}
}
