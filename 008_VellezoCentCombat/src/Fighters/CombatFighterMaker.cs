/*
 * Builds combat-ready fighters for both sides from the spawners, sides, alterators and
 * formation-modifier lookups held by the combat recipe, plus the settings shared by every fighter.
 * Initial batches, on-demand spawns and wrapping of existing characters all go through one private
 * MakeFighter, which picks formation modifiers by side and constructs a Fighter. The two spawn
 * paths also pass the character through that side's non-ability alterator after the Fighter is
 * built, while the wrap paths skip the alterator. HasMoreAllies and HasMoreEnemies report spawner
 * capacity, so callers can check before SpawnAlly or SpawnEnemy.
 */
using System.Collections.Generic;
using Vellezo.Cent.Characters;
using Vellezo.Cent.Combat.Attitudes;
using Vellezo.Cent.Combat.Formation;
using Vellezo.Cent.Combat.Formation.Battalions.Commitments.Expectations;
using Vellezo.Cent.Combat.Handicaps;
using Vellezo.Cent.Combat.Spawning;
using Vellezo.Cent.GlobalVars;

namespace Vellezo.Cent.Combat.Fighters
{
    /// <summary>
    /// Produces instances of Fighter, with the appropriate setup to participate in Combat.
    /// </summary>
    public class CombatFighterMaker
    {
        /// <summary>
        /// Shared by every fighter this maker builds: combat settings, the individual effect
        /// repository, stat interpreters and the default attitude are passed unchanged to each
        /// Fighter.
        /// </summary>
        private readonly ICombatCommonSetup commonSettings;
        /// <summary>
        /// Supplies the per-side spawners, Side objects and alterators, and the formation modifier
        /// lookups used in MakeFighter.
        /// </summary>
        private readonly ICombatRecipe combatConstituents;

        #region Life-cycle

        public CombatFighterMaker(ICombatCommonSetup commonSettings, ICombatRecipe combatConstituents)
        {
            this.commonSettings = commonSettings;
            this.combatConstituents = combatConstituents;
        }

        #endregion

        #region Conditionals

        /// <summary>
        /// Is there still an Ally available to call upon?
        /// </summary>
        /// <returns>True, if there's at least one Ally available to spawn</returns>
        public bool HasMoreAllies()
        {
            // Reads the ally spawner's capacity. SpawnAlly calls Spawn without this check, so
            // callers should consult it first.
            return combatConstituents.SpawnerAllies.CanSpawnMore;
        }

        /// <summary>
        /// Is there still an Enemy available to call upon?
        /// </summary>
        /// <returns>True, if there's at least one Enemy available to spawn</returns>
        public bool HasMoreEnemies()
        {
            return combatConstituents.SpawnerEnemies.CanSpawnMore;
        }

        #endregion

        #region Fighter sets instantiators

        /// <summary>
        /// Builds the whole initial player-side batch from the ally spawner's InitialSpawn.
        /// </summary>
        public IEnumerable<IFighter> InitialSpawnAllies()
        {
            return InitialSpawnSide(combatConstituents.SidePlayer, combatConstituents.SpawnerAllies,
                combatConstituents.SpawnAlteratorAllies);
        }

        public IEnumerable<IFighter> InitialSpawnEnemies()
        {
            return InitialSpawnSide(combatConstituents.SideEnemy, combatConstituents.SpawnerEnemies,
                combatConstituents.SpawnAlteratorEnemies);
        }

        #endregion

        #region On demand instantiator

        /// <summary>
        /// Takes a character from an InitialFormation, and creates a corresponding Fighter.
        /// </summary>
        /// <returns>A Fighter instance representing the character</returns>
        public IFighter SpawnAlly()
        {
            // Spawns one character from the ally spawner and wraps it. It does not test
            // CanSpawnMore itself.
            return MakeFighter(combatConstituents.SpawnerAllies.Spawn(),
                combatConstituents.SidePlayer, combatConstituents.SpawnAlteratorAllies);
        }

        public IFighter SpawnEnemy()
        {
            return MakeFighter(combatConstituents.SpawnerEnemies.Spawn(), combatConstituents.SideEnemy,
                combatConstituents.SpawnAlteratorEnemies);
        }

        #endregion

        #region Special instantiators

        /// <summary>
        /// Unlike the spawn paths, no non-ability alterator is applied to a wrapped character.
        /// </summary>
        public IFighter WrapExistingPlayerTeam(CharacterForCombat existingPlayerCharacter)
        {
            return MakeFighter(existingPlayerCharacter, combatConstituents.SidePlayer);
        }

        public IFighter WrapExistingEnemy(CharacterForCombat existingEnemy)
        {
            return MakeFighter(existingEnemy, combatConstituents.SideEnemy);
        }

        #endregion

        #region Private method - Fighter instantiation

        /// <summary>
        /// Builds the result eagerly: InitialSpawn is enumerated once and every fighter is created
        /// before returning, so enumerating the result again does not spawn again.
        /// </summary>
        private IEnumerable<IFighter> InitialSpawnSide(Side side, INpcSpawner spawner,
            ISpawnNonAbilityAlterator nonAbilityAlterator)
        {
            List<IFighter> toReturn = new List<IFighter>();

            foreach (var spawn in spawner.InitialSpawn())
            {
                IFighter fighter = MakeFighter(spawn, side, nonAbilityAlterator);
                toReturn.Add(fighter);
            }

            return toReturn;
        }

        private IFighter MakeFighter(CharacterForCombat combatCharacter, Side side)
        {
            // Player-side modifiers are looked up per character id, while the enemy side gets one
            // lookup that takes no character.
            FormationModifierSet modifierSet = side.IsPlayerSide
                ? combatConstituents.GetFormationModifiersPlayer(combatCharacter.Character.Id)
                : combatConstituents.GetFormationModifiersEnemy();

            return new Fighter(combatCharacter.Character, commonSettings.MainCombatSettings,
                commonSettings.EffectRepositoryIndividual, commonSettings.StatInterpreters, combatCharacter.CombatActionsData, side,
                modifierSet, commonSettings.DefaultAttitude);
        }

        private IFighter MakeFighter(CharacterForCombat combatCharacter, Side side,
            ISpawnNonAbilityAlterator nonAbilityAlterator)
        {
            // The Fighter is constructed before the alteration, so its constructor sees the
            // unaltered character; the alterator then changes the same Character instance the
            // Fighter holds.
            IFighter fighter = MakeFighter(combatCharacter, side);
            nonAbilityAlterator.UndergoAlteration(combatCharacter.Character);
            return fighter;
        }

        #endregion
    }
}
