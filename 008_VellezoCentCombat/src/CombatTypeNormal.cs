/*
 * Combat type whose every damage calculator gets a new standard DamageReducer.
 */
using Vellezo.Cent.Combat.Armor;
using UnityEngine;

namespace Vellezo.Cent.Combat
{
	public class CombatTypeNormal : CombatType
	{
		public override IDamageReducer MakeDamageReducer()
		{
			return new DamageReducer();
		}
	}
}
