/*
 * Scales a duration by the combat speed option: 1.0 at speed 2 gives 0.5.
 */
using Vellezo.Cent.Combat.Options;

namespace Vellezo.Cent.Combat.Utils
{
	public static class TimeHelper
	{
		public static float TimeByCombatSpeed(float normalTime, IPrefCombatOptionsWrapper combatOptions)
		{
			return normalTime / combatOptions.CurrentCombatSpeed;
		} 
	}
}
