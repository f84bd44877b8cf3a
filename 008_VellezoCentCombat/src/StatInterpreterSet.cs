/*
 * Asset bundling the fatigue and morale interpreters with the fatigue-cost-by-stance calculator;
 * combats reach it as StatInterpreters through CombatSharedInitializer, and any field left
 * unassigned reads as null.
 */
using UnityEngine;
using Vellezo.Cent.Characters.NonAbilities;
using Vellezo.Cent.Combat.Actions.FatigueCost;

namespace Vellezo.Cent.Combat
{
	public class StatInterpreterSet : ScriptableObject
	{
		[SerializeField]
		private FatigueDecipherer fatigueDecipherer = null;
		[SerializeField]
		private MoraleDecipherer moraleDecipherer = null;
		[SerializeField]
		private FatigueCostByStance fatigueStanceCalculator = null;
		
		public FatigueDecipherer FatigueDecipherer => fatigueDecipherer;
		public MoraleDecipherer MoraleDecipherer => moraleDecipherer;
		public FatigueCostByStance FatigueStanceCalculator => fatigueStanceCalculator;

		private void OnValidate()
		{
		}
	}
}
