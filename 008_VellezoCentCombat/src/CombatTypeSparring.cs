/*
 * Combat type giving each damage calculator a new DamageReducerSparring instead of the standard
 * reducer.
 */
using Vellezo.Cent.Combat.Armor;
using UnityEngine;

namespace Vellezo.Cent.Combat
{
	public class CombatTypeSparring : CombatType
	{
		public override IDamageReducer MakeDamageReducer()
		{
			return new DamageReducerSparring();
		}
	}
}
