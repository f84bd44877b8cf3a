/*
 * Lets dialogue Lua queue alterations for individual spawned enemies and allies and then launch a
 * standalone combat. Each Lua setter targets one spawn index in the enemy or ally dictionary,
 * creates its NonAbilityAlteration on first use, and overwrites only the fields it sets.
 * LaunchStandaloneCombat turns each dictionary into a list of indexed alterations and clears both
 * dictionaries. It then attaches a spawn alterator for each non-empty list to a recipe built from
 * the combat's configuration. Finally it creates the combat, its post-combat process and the
 * end-of-combat narration launcher. Setters must run before the launch they are meant for.
 */
using Vellezo.Cent.Combat;
using Vellezo.Cent.Combat.Database;
using Vellezo.Cent.Combat.Handicaps;
using Vellezo.Cent.Combat.Performance.PostCombat;
using Vellezo.Cent.DialogueSystemIntegration.LuaExtensions.Utils;
using Vellezo.Cent.DialogueSystemIntegration.Storage;
using System.Collections.Generic;
using PixelCrushers.DialogueSystem;
using UnityEngine;

namespace Vellezo.Cent.DialogueSystemIntegration.LuaExtentions
{
    public class LuaCombat : MonoBehaviour
    {
        [SerializeField] private CombatFactory saCombatFactory;
        [SerializeField] private CombatDatabase combatDB;
        [Space]
        [SerializeField] private MainCharactersStorage mainCharactersStorage;

        /// <summary>
        /// Keyed by spawn index as converted by LuaUtils.IntegerValue. Each entry collects every
        /// alteration a script sets for that spawned enemy before the next launch.
        /// </summary>
        private Dictionary<int, NonAbilityAlteration> alterationsSpawnedEnemies;
        private Dictionary<int, NonAbilityAlteration> alterationsSpawnedAllies;

        private void Awake()
        {
            alterationsSpawnedEnemies = new Dictionary<int, NonAbilityAlteration>();
            alterationsSpawnedAllies = new Dictionary<int, NonAbilityAlteration>();
        }

        void OnEnable()
        {
            Lua.RegisterFunction("LaunchCombat", this, SymbolExtensions.GetMethodInfo(() => LaunchStandaloneCombat(string.Empty)));
            Lua.RegisterFunction("CbtDamageHealthEnemy", this, SymbolExtensions.GetMethodInfo(() => DamageHealthEnemy(0, 0)));
            Lua.RegisterFunction("CbtMoraleEnemy", this, SymbolExtensions.GetMethodInfo(() => AlterMoraleEnemy(0, 0)));
            Lua.RegisterFunction("CbtDamageHealthAlly", this, SymbolExtensions.GetMethodInfo(() => DamageHealthAlly(0, 0)));
            Lua.RegisterFunction("CbtMoraleAlly", this, SymbolExtensions.GetMethodInfo(() => AlterMoraleAlly(0, 0)));
            Lua.RegisterFunction("CbtFatigueEnemy", this, SymbolExtensions.GetMethodInfo(() => MoreFatigueEnemy(0, 0, 0)));
            Lua.RegisterFunction("CbtFatigueAlly", this, SymbolExtensions.GetMethodInfo(() => MoreFatigueAlly(0, 0, 0)));
        }

        void OnDisable()
        {
            Lua.UnregisterFunction("LaunchCombat");
            Lua.UnregisterFunction("CbtDamageHealthEnemy");
            Lua.UnregisterFunction("CbtDamageHealthAlly");
            Lua.UnregisterFunction("CbtMoraleEnemy");
            Lua.UnregisterFunction("CbtMoraleAlly");
            Lua.UnregisterFunction("CbtFatigueEnemy");
            Lua.UnregisterFunction("CbtFatigueAlly");
        }

        private void LaunchStandaloneCombat(string combatId)
        {
            StandaloneCombatConfiguration standaloneCombatConfiguration = combatDB.GetStandaloneCombat(combatId);
            // The existing characters for the combat are built from the stored lead character
            // only.
            CombatExistingCharacterSet existingCharacters = new CombatExistingCharacterSet(mainCharactersStorage.Lead);

            // Each list is a new collection filled from its dictionary, so clearing the
            // dictionaries next leaves the lists, and the alteration objects they reference,
            // intact for the recipe.
            IReadOnlyCollection<IndexedNonAbilityAlteration> alterationsEnemiesForRecipe = GetAlterationsForRecipe(alterationsSpawnedEnemies);
            IReadOnlyCollection<IndexedNonAbilityAlteration> alterationsAlliesForRecipe = GetAlterationsForRecipe(alterationsSpawnedAllies);
            // Clearing here keeps queued alterations from carrying over into a later LaunchCombat
            // call.
            alterationsSpawnedEnemies.Clear();
            alterationsSpawnedAllies.Clear();

            CombatRecipeStandalone recipe = new CombatRecipeStandalone(standaloneCombatConfiguration);

            // An empty group leaves the recipe's enemy alterator unset rather than passing an
            // empty SpawnNonAbilityAlterator.
            if (alterationsEnemiesForRecipe.Count > 0)
            {
                recipe.SetSpawnAlteratorEnemies(new SpawnNonAbilityAlterator(alterationsEnemiesForRecipe));
            }
            if (alterationsAlliesForRecipe.Count > 0)
            {
                recipe.SetSpawnAlteratorAllies(new SpawnNonAbilityAlterator(alterationsAlliesForRecipe));
            }

            // The order matters: the post-combat process is made from the combat, and the
            // narration launcher is made from that process together with the configuration's end
            // narration.
            Combat.Combat combat = saCombatFactory.MakeCombat(existingCharacters, recipe);
            PostCombatProcess postCombatProcess = saCombatFactory.MakePostCombatProcess(combat);
            saCombatFactory.MakePostCombatNarrationLauncher(postCombatProcess, standaloneCombatConfiguration.NarrationCombatEnd);
        }

        private void DamageHealthEnemy(double enemyIndex, double healthLoss)
        {
            DamageHealth(alterationsSpawnedEnemies, enemyIndex, healthLoss);
        }

        private void DamageHealthAlly(double allyIndex, double healthLoss)
        {
            DamageHealth(alterationsSpawnedAllies, allyIndex, healthLoss);
        }

        private void DamageHealth(Dictionary<int, NonAbilityAlteration> alterationsSpawnedGroup, double index, double healthLoss)
        {
            int indexInteger = AddIndexIfNotExists(alterationsSpawnedGroup, index);
            // Only HealthDamage is written, so other fields queued earlier for the same index keep
            // their values. A repeat call replaces the previous damage instead of adding to it.
            alterationsSpawnedGroup[indexInteger].HealthDamage = LuaUtils.IntegerValue(healthLoss);
        }

        private void AlterMoraleEnemy(double enemyIndex, double moraleAlteration)
        {
            AlterMorale(alterationsSpawnedEnemies, enemyIndex, moraleAlteration);
        }

        private void AlterMoraleAlly(double allyIndex, double moraleAlteration)
        {
            AlterMorale(alterationsSpawnedAllies, allyIndex, moraleAlteration);
        }

        private void AlterMorale(Dictionary<int, NonAbilityAlteration> alterationsSpawnedGroup, double index, double moraleAlteration)
        {
            int indexInteger = AddIndexIfNotExists(alterationsSpawnedGroup, index);
            alterationsSpawnedGroup[indexInteger].MoraleAlteration = LuaUtils.IntegerValue(moraleAlteration);
        }

        private void MoreFatigueEnemy(double enemyIndex, double fatigue, double longTermFatigue)
        {
            MoreFatigue(alterationsSpawnedEnemies, enemyIndex, fatigue, longTermFatigue);
        }

        private void MoreFatigueAlly(double allyIndex, double fatigue, double longTermFatigue)
        {
            MoreFatigue(alterationsSpawnedAllies, allyIndex, fatigue, longTermFatigue);
        }

        private void MoreFatigue(Dictionary<int, NonAbilityAlteration> alterationsSpawnedGroup, double index, double fatigue, double longTermFatigue)
        {
            int indexInteger = AddIndexIfNotExists(alterationsSpawnedGroup, index);
            // Both fatigue fields are written on every call, so a later call for the same index
            // replaces both.
            alterationsSpawnedGroup[indexInteger].AdditionalFatigue = LuaUtils.IntegerValue(fatigue);
            alterationsSpawnedGroup[indexInteger].AdditionalLongTermFatigue = LuaUtils.IntegerValue(longTermFatigue);
        }

        /// <summary>
        /// Two calls whose indexes convert to the same key share one entry. For example,
        /// DamageHealthEnemy(2, 15) creates the entry, and AlterMoraleEnemy(2, -5) then finds and
        /// reuses it, leaving one alteration that holds both the damage and the morale change. The
        /// converted key is returned so that callers index the dictionary with exactly the integer
        /// used here.
        /// </summary>
        private int AddIndexIfNotExists(Dictionary<int, NonAbilityAlteration> alterationsSpawnedGroup, double index)
        {
            int indexInteger = LuaUtils.IntegerValue(index);
            if (!alterationsSpawnedGroup.ContainsKey(indexInteger))
            {
                alterationsSpawnedGroup[indexInteger] = new NonAbilityAlteration();
            }

            return indexInteger;
        }

        private IReadOnlyCollection<IndexedNonAbilityAlteration> GetAlterationsForRecipe(
            Dictionary<int, NonAbilityAlteration> alterationsSpawnedGroup
        )
        {
            List<IndexedNonAbilityAlteration> alterationsForRecipe = new List<IndexedNonAbilityAlteration>();
            // Dictionary enumeration order is not guaranteed, so the list order may not follow
            // index order; each item carries its index explicitly.
            foreach (KeyValuePair<int, NonAbilityAlteration> kvp in alterationsSpawnedGroup)
            {
                alterationsForRecipe.Add(new IndexedNonAbilityAlteration(kvp.Key, kvp.Value));
            }

            return alterationsForRecipe;
        }

        private void OnValidate()
        {
            
        }
    }
}
