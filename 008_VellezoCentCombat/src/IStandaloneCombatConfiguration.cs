/*
 * Configures a standalone combat: spawner factories for each side, environment conditions per
 * side, an id, a round limit, loot, scripted incidents, an end narration and a combat type.
 */
using Vellezo.Cent.Characters.NonAbilities;
using Vellezo.Cent.Combat.Environment;
using Vellezo.Cent.Combat.Spawning;
using Vellezo.Cent.Combat.Scripted;
using Vellezo.Cent.Common.General;
using System.Collections.Generic;

namespace Vellezo.Cent.Combat
{
    public interface IStandaloneCombatConfiguration
    {
        /// <summary>
        /// This holds spawner factories, whereas ICombatRecipe exposes ready spawners.
        /// </summary>
        NpcSpawnerFactory SpawnerFactoryAllies { get; }
        NpcSpawnerFactory SpawnerFactoryEnemies { get; }
        EnvironmentConditions EnvironmentEnemy { get; }
        EnvironmentConditions EnvironmentPlayer { get; }
        string Id { get; }
        int MaxRounds { get; }
        bool HasLoot { get; }
        IReadOnlyCollection<ICombatScriptedIncident> ScriptedIncidents { get; }
        NarrationAbstract NarrationCombatEnd { get; }
        CombatType CombatType { get; }
    }
}
