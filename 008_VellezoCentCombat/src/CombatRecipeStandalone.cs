/*
 * Turns a standalone combat configuration into the recipe a combat reads. Values are copied once
 * in the constructor, spawners are made from the configured factories, and each side is built from
 * its faction plus the confinement and slope of its environment. Spawn alterators start as a
 * shared do-nothing instance and can be swapped later through the setters, so those two fields are
 * the only ones not marked readonly.
 */
using System.Collections.Generic;
using Vellezo.Cent.Combat.Fighters;
using Vellezo.Cent.Combat.Fighters.Effects;
using Vellezo.Cent.Combat.Handicaps;
using Vellezo.Cent.Combat.Spawning;
using Vellezo.Cent.Combat.Scripted;

namespace Vellezo.Cent.Combat
{
	public class CombatRecipeStandalone : ICombatRecipe
	{
		private readonly CombatType combatType;
		private readonly int maxRounds;
		private readonly bool hasLoot;
		private readonly INpcSpawner spawnerAllies;
		private readonly INpcSpawner spawnerEnemies;
		private ISpawnNonAbilityAlterator spawnAlteratorAllies;
		private ISpawnNonAbilityAlterator spawnAlteratorEnemies;
		private readonly Side sidePlayer;
		private readonly Side sideEnemy;
		private readonly IReadOnlyCollection<ICombatScriptedIncident> scriptedIncidents;

		private readonly FormationModifierSet formationModifiers;

		public CombatRecipeStandalone(IStandaloneCombatConfiguration combatConfiguration)
		{
			combatType = combatConfiguration.CombatType;
			maxRounds = combatConfiguration.MaxRounds;
			hasLoot = combatConfiguration.HasLoot;
			// MakeSpawner runs once per recipe, so every read of SpawnerAllies or SpawnerEnemies
			// returns this same spawner.
			spawnerAllies = combatConfiguration.SpawnerFactoryAllies.MakeSpawner();
			spawnerEnemies = combatConfiguration.SpawnerFactoryEnemies.MakeSpawner();
			sidePlayer = new Side(Faction.Player, combatConfiguration.EnvironmentPlayer.IsConfined,
				combatConfiguration.EnvironmentPlayer.SlopeCoefficient);
			sideEnemy = new Side(Faction.Enemy, combatConfiguration.EnvironmentEnemy.IsConfined,
				combatConfiguration.EnvironmentEnemy.SlopeCoefficient);
			formationModifiers = new FormationModifierSet();
			// The configuration's own collection reference is kept, not a copy.
			scriptedIncidents = combatConfiguration.ScriptedIncidents;
			// One null-object instance serves both sides until a setter replaces either one.
			var spawnAlterNull = new SpawnNonAbilityAlteratorNull();
			spawnAlteratorAllies = spawnAlterNull;
			spawnAlteratorEnemies = spawnAlterNull;
		}
		
		public CombatType CombatType => combatType;
		public Side SideEnemy => sideEnemy;
		public Side SidePlayer => sidePlayer;
		public int MaxRounds => maxRounds;
		public bool HasLoot => hasLoot;
		public INpcSpawner SpawnerAllies => spawnerAllies;
		public INpcSpawner SpawnerEnemies => spawnerEnemies;
		public ISpawnNonAbilityAlterator SpawnAlteratorAllies => spawnAlteratorAllies;
		public ISpawnNonAbilityAlterator SpawnAlteratorEnemies => spawnAlteratorEnemies;

		public IReadOnlyCollection<ICombatScriptedIncident> ScriptedIncidents => scriptedIncidents;

		/// <summary>
		/// Returns the single set made in the constructor whatever idCharacter is;
		/// GetFormationModifiersEnemy returns that same object.
		/// </summary>
		public FormationModifierSet GetFormationModifiersPlayer(long idCharacter)
		{
			return formationModifiers;
		}

		public FormationModifierSet GetFormationModifiersEnemy()
		{
			return formationModifiers;
		}

		public void SetSpawnAlteratorAllies(ISpawnNonAbilityAlterator spawnAlterator)
		{
			spawnAlteratorAllies = spawnAlterator;
		}

		public void SetSpawnAlteratorEnemies(ISpawnNonAbilityAlterator spawnAlterator)
		{
			spawnAlteratorEnemies = spawnAlterator;
		}
	}
}
