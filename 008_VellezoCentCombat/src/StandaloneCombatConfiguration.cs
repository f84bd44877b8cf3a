/*
 * Inspector-authored asset describing one standalone fight, created from the asset menu;
 * CombatRecipeStandalone reads it once to build spawners, sides, round limit, loot flag and
 * incidents. Id and NarrationCombatEnd are plain getters that the recipe does not read.
 */
using UnityEngine;
using System.Collections.Generic;
using Vellezo.Cent.Combat.Environment;
using Vellezo.Cent.Combat.Scripted;
using Vellezo.Cent.Combat.Spawning;
using Vellezo.Cent.Common.General;

namespace Vellezo.Cent.Combat
{
	[CreateAssetMenu(fileName = "SA Combat Configuration",  menuName = "Cent/Combat/Standalone Combat Configuration")]
	public class StandaloneCombatConfiguration : ScriptableObject, IStandaloneCombatConfiguration
	{
		/// <summary>
		/// Plain string set in the inspector; nothing here checks that it is unique or non-empty.
		/// </summary>
		[SerializeField]
		private string id = null;
		
		[Space]
		[SerializeField]
		private NpcSpawnerFactory spawnerFactoryEnemies = null;
		[SerializeField]
		private NpcSpawnerFactory spawnerFactoryAllies = null;
		
		[Space]
		[SerializeField]
		private EnvironmentConditions environmentEnemy = null;
		[SerializeField]
		private EnvironmentConditions environmentPlayer = null;

		/// <summary>
		/// Not range-checked; the tooltip's meaning for 0 matches RoundCounter, which ignores any
		/// limit of 0 or below.
		/// </summary>
		[Space]
		[Tooltip("Max duration in rounds for the fight. If 0, it's until one side is defeated")]
		[SerializeField]
		private int maxRounds = 0;
		
		[Space]
		[Tooltip("Whether the equipment of the defeated enemies can be looted")]
		[SerializeField]
		private bool hasLoot = false;

		[Space]
		[SerializeField]
		private List<CombatScriptedIncident> scriptedIncidents = null;

		[Space]
		[SerializeField]
		private NarrationAbstract narrationCombatEnd = null;
		
		[Space]
		[SerializeField]
		private CombatType combatType = null;
		
		public string Id => id;
		public NpcSpawnerFactory SpawnerFactoryEnemies => spawnerFactoryEnemies;
		public NpcSpawnerFactory SpawnerFactoryAllies => spawnerFactoryAllies;
		public EnvironmentConditions EnvironmentEnemy => environmentEnemy;
		public EnvironmentConditions EnvironmentPlayer => environmentPlayer;
		public int MaxRounds => maxRounds;
		public bool HasLoot => hasLoot;
		/// <summary>
		/// Returns the serialized list itself through a read-only interface, so the recipe holds
		/// the same list, not a copy.
		/// </summary>
		public IReadOnlyCollection<ICombatScriptedIncident> ScriptedIncidents => scriptedIncidents;
		public NarrationAbstract NarrationCombatEnd => narrationCombatEnd;
		public CombatType CombatType => combatType;

		private void OnValidate()
		{
		}
	}
}
