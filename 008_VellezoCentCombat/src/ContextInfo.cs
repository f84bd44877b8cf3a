/*
 * Holds the FinalDamageCalculator that ContextInfoFactory builds from a combat type's reducer; it
 * is fixed at construction.
 */
using Vellezo.Cent.Combat.Armor;

namespace Vellezo.Cent.Combat
{
	public class ContextInfo : IContextInfo
	{
		public ContextInfo(FinalDamageCalculator damageCalculator)
		{
			this.damageCalculator = damageCalculator;
		}

		private FinalDamageCalculator damageCalculator;

		public FinalDamageCalculator DamageCalculator => damageCalculator;
	}
}
