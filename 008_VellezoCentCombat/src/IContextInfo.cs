/*
 * Gives access to the final damage calculator from the Armor namespace.
 */
using Vellezo.Cent.Combat.Armor;

namespace Vellezo.Cent.Combat
{
	public interface IContextInfo
	{
		FinalDamageCalculator DamageCalculator { get; }
	}
}
