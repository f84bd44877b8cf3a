/*
 * Describes what a combat is made of: its type, both sides, a round limit, loot, spawners and
 * spawn alterators for allies and enemies, scripted incidents, and formation modifiers.
 */
using Vellezo.Cent.Combat.Fighters;
using Vellezo.Cent.Combat.Handicaps;
using Vellezo.Cent.Combat.Scripted;
using Vellezo.Cent.Combat.Spawning;
using System.Collections.Generic;

namespace Vellezo.Cent.Combat
{
    public interface ICombatRecipe
    {
        CombatType CombatType { get; }
        Side SideEnemy { get; }
        Side SidePlayer { get; }
        int MaxRounds { get; }
        bool HasLoot { get; }
        INpcSpawner SpawnerAllies { get; }
        INpcSpawner SpawnerEnemies { get; }
        ISpawnNonAbilityAlterator SpawnAlteratorAllies { get; }
        ISpawnNonAbilityAlterator SpawnAlteratorEnemies { get; }
        IReadOnlyCollection<ICombatScriptedIncident> ScriptedIncidents { get; }
        /// <summary>
        /// Player formation modifiers are looked up per character id, while the enemy side takes
        /// one modifier set with no argument.
        /// </summary>
        FormationModifierSet GetFormationModifiersPlayer(long idCharacter);
        FormationModifierSet GetFormationModifiersEnemy();
    }
}
