/*
 * Each MakeContextInfo call asks the stored combat type for a new reducer and wraps it in a new
 * calculator and context.
 */
using Vellezo.Cent.Combat.Armor;

namespace Vellezo.Cent.Combat
{
	public class ContextInfoFactory
	{
		private CombatType combatType;
		public ContextInfoFactory(CombatType combatType)
		{
			this.combatType = combatType;
		}
		
		public IContextInfo MakeContextInfo()
		{
			return new ContextInfo(new FinalDamageCalculator(combatType.MakeDamageReducer()));
		}
	}
}
