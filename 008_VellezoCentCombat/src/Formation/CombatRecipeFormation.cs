/*
 * Implements ICombatRecipe for individual combats fought inside a formation battle. The
 * constructor builds each faction's Side from its own formation's IsLoose flag and the opposing
 * formation's high ground. It also precomputes a modifier set per side from the attack support and
 * each battalion's commitment and special orders. Spawners and alterators are null-object
 * instances, there is no loot and there are no scripted incidents. GetFormationModifiersPlayer
 * swaps in a weaker front defense only for the character under an active pivot order.
 */
using Vellezo.Cent.Combat.Formation.Engagement.Special;
using System.Collections.Generic;
using Vellezo.Cent.Combat.Fighters;
using Vellezo.Cent.Combat.Formation.Engagement.Individual;
using Vellezo.Cent.Combat.Handicaps;
using Vellezo.Cent.Combat.Scripted;
using Vellezo.Cent.Combat.Spawning;

namespace Vellezo.Cent.Combat.Formation
{
    public class CombatRecipeFormation : ICombatRecipe
    {
        private readonly Side sidePlayer;
        private readonly Side sideEnemy;
        private readonly FormationModifierSet formationModifiersPlayer;
        private readonly FormationModifierSet formationModifiersEnemy;
        private readonly SpecialOrderPivot specialOrderPivotPlayer;
        private readonly CombatType combatType;
        private readonly int maxRounds;
        private readonly INpcSpawner spawnerAllies;
        private readonly INpcSpawner spawnerEnemies;
        private ISpawnNonAbilityAlterator spawnAlteratorAllies;
        private ISpawnNonAbilityAlterator spawnAlteratorEnemies;

        public CombatRecipeFormation(IndividualConflictsBasicData individualConflictsData,
            FormationAttackSupport formationAttack, CombatType combatType, int maxRounds)
        {
            var battalionPlayer = individualConflictsData.PlayerFormation.Battalion;
            var battalionEnemy = individualConflictsData.EnemyFormation.Battalion;

            var formationSidePlayer = battalionPlayer.Side;
            var formationSideEnemy = battalionEnemy.Side;

            // Attack support counts for the attacker and against the defender: with a Total of 3
            // and the player attacking, the player gets +3 and the enemy -3.
            formationModifiersPlayer = CreateFormationModifiers(battalionPlayer, formationAttack,
                individualConflictsData.IsPlayerAttacking);
            formationModifiersEnemy = CreateFormationModifiers(battalionEnemy, formationAttack,
                !individualConflictsData.IsPlayerAttacking);
            specialOrderPivotPlayer = individualConflictsData.PivotOrderPlayer;
            
            // Each side's slope comes from the opposing formation's high ground, and the second
            // argument is the negation of the side's own IsLoose.
            sidePlayer = new Side(Faction.Player, !formationSidePlayer.IsLoose,
                SlopeFromHighGround(formationSideEnemy.HighGround));
            sideEnemy = new Side(Faction.Enemy, !formationSideEnemy.IsLoose,
                SlopeFromHighGround(formationSidePlayer.HighGround));
            
            this.combatType = combatType;
            this.maxRounds = maxRounds;
            
            // A single null-object instance of each kind serves both factions.
            var nullSpawner = new NpcSpawnerNull();
            spawnerAllies = nullSpawner;
            spawnerEnemies = nullSpawner;
            
            var nullAlterator = new SpawnNonAbilityAlteratorNull();
            spawnAlteratorAllies = nullAlterator;
            spawnAlteratorEnemies = nullAlterator;
        }

        public CombatType CombatType => combatType;
        public Side SidePlayer => sidePlayer;
        public Side SideEnemy => sideEnemy;

        public int MaxRounds => maxRounds;
        public bool HasLoot => false;

        public INpcSpawner SpawnerAllies => spawnerAllies;
        public INpcSpawner SpawnerEnemies => spawnerEnemies;
        
        public ISpawnNonAbilityAlterator SpawnAlteratorAllies => spawnAlteratorAllies;
        public ISpawnNonAbilityAlterator SpawnAlteratorEnemies => spawnAlteratorEnemies;
        
        public IReadOnlyCollection<ICombatScriptedIncident> ScriptedIncidents => System.Array.Empty<ICombatScriptedIncident>();
     
        public FormationModifierSet GetFormationModifiersPlayer(long idCharacter)
        {
            // Only the player's pivot character gets a fresh set that keeps the attack modifier
            // but divides front defense, so a bonus of 6 with a divisor of 2 gives 3; everyone
            // else shares the precomputed set.
            if (specialOrderPivotPlayer.IsActive && specialOrderPivotPlayer.Pivot.Id == idCharacter)
                return new FormationModifierSet()
                {
                    FormationAttackModifier = formationModifiersPlayer.FormationAttackModifier,
                    FrontDefenseBonus =  formationModifiersPlayer.FrontDefenseBonus / specialOrderPivotPlayer.FrontDefenseDivisor
                };

            return formationModifiersPlayer;
        }

        /// <summary>
        /// The enemy has no per-character case and always receives the same precomputed set.
        /// </summary>
        public FormationModifierSet GetFormationModifiersEnemy()
        {
            return formationModifiersEnemy;
        }

        private FormationModifierSet CreateFormationModifiers(Battalions.Battalion battalion, FormationAttackSupport formationAttack, bool isAttacker)
        {
            var modifiers = new FormationModifierSet();

            modifiers.FormationAttackModifier = isAttacker ? formationAttack.Total : - formationAttack.Total;
            
            // Front defense depends on the battalion's commitment and special orders as they stand
            // when the recipe is built.
            modifiers.FrontDefenseBonus = battalion.IndividualInfluenceCalculator.FrontDefenseBonus(
                battalion.CommitmentStatus.Commitment, battalion.SpecialOrderStatus);
            
            return modifiers;
        }
        
        /// <summary>
        /// Returns the opposing high ground unchanged, so the slope equals that value.
        /// </summary>
        private int SlopeFromHighGround(int oppositeSideHighground)
        {
            return oppositeSideHighground;
        }
    }
}
