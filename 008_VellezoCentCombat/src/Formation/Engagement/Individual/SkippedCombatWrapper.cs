using Vellezo.Cent.Characters;
using Vellezo.Cent.Characters.NonAbilities.Info;
using Vellezo.Cent.CharacterSuperstructure.Entities;
using Vellezo.Cent.CharacterSuperstructure.Entities.Accessors;
using Vellezo.Cent.Combat.Actions.Utilities;
using Vellezo.Cent.Combat.Fighters;
using Vellezo.Cent.Combat.Formation.Clash;
using Vellezo.Cent.Combat.Performance.PostCombat;
using Vellezo.Cent.Common.Rng;
using Vellezo.Cent.Common.Utils;
using UnityEngine;

namespace Vellezo.Cent.Combat.Formation.Engagement.Individual
{
    /// <summary>
    /// Resolves a duel the player skips: his fighter gives way, losing a share of his health that
    /// grows with the opponent's edge, and the loss is graded as the opponent's performance.
    /// </summary>
    public class SkippedCombatWrapper
    {
        private readonly ISkippedCombatConfiguration settings;
        private readonly CombatRecipeFormation recipe;
        private readonly EndOfTurnConsequenceSet endOfTurnConsequences;
        private readonly EntityAccessor entityAccessor;

        public SkippedCombatWrapper(ISkippedCombatConfiguration settings, CombatRecipeFormation recipe,
            EndOfTurnConsequenceSet endOfTurnConsequences, EntityAccessor entityAccessor)
        {
            this.settings = settings;
            this.recipe = recipe;
            this.endOfTurnConsequences = endOfTurnConsequences;
            this.entityAccessor = entityAccessor;
        }

        /// <summary>
        /// The player never skips his own duel, and a fighter whose formation is at a disadvantage
        /// in the attack cannot avoid it.
        /// </summary>
        public bool CanSkip(long characterId, bool isPlayerAttacking, FormationAttackSupport formationAttack)
        {
            int playerAttack = isPlayerAttacking ? formationAttack.Total : -formationAttack.Total;
            return !entityAccessor.GetPlayerAccessor().IsPlayer(characterId) && playerAttack >= 0;
        }

        /// <summary>
        /// A percentage drawn between min and max, plus the per-point share of the opponent's
        /// attack over the fighter's defense, multiplied on unfavourable ground and kept between 0
        /// and the limit.
        /// </summary>
        public int HealthDamage(CombatExistingCharacterSet combatants)
        {
            Character fighter = combatants.MainCharacter;
            Character opponent = combatants.Enemies[0].Character;
            FormationModifierSet fighterModifiers = recipe.GetFormationModifiersPlayer(fighter.Id);

            int opponentAttack = CombatValuesRetriever.GetWeaponSkill(opponent) + recipe.GetFormationModifiersEnemy().FormationAttackModifier;
            int fighterDefense = CombatValuesRetriever.GetDefenseSkill(fighter) + fighterModifiers.FrontDefenseBonus;

            float percentage = RandomLocator.RandomGenerator.RollInterval(settings.DamagePercentageMin, settings.DamagePercentageMax)
                + settings.DamagePercentagePerPoint * (opponentAttack - fighterDefense);
            if (recipe.SidePlayer.IsUnfavourableGround)
            {
                percentage *= settings.GroundMultiplier;
            }
            percentage = Mathf.Clamp(percentage, 0, settings.DamagePercentageLimit);

            return MathHelper.AccurateFloor(fighter.NonAbilityStats.Health.MaxHealth * percentage / 100f);
        }

        /// <summary>
        /// A knocked-out fighter of the century is taken out of it, as after a fought duel.
        /// </summary>
        public bool ApplyDamage(int healthDamage, CombatExistingCharacterSet combatants)
        {
            Character fighter = combatants.MainCharacter;
            fighter.NonAbilityStats.Health.LoseHealth(healthDamage,
                new HealthLossCauseCharacter(combatants.Enemies[0].Character.CharacterNameContainer));

            if (fighter.NonAbilityStats.Health.IsAlive)
            {
                return false;
            }

            CenturyAccessor centuryAccessor = entityAccessor.GetCenturyAccessor();
            new CenturyKoApplier(centuryAccessor.GetCenturyPeople(), centuryAccessor.GetFallenPeople(), centuryAccessor.GetSize())
                .ApplyKoIfInCentury(fighter);
            return true;
        }

        /// <summary>
        /// The opponent scores the health share he took as in a fought duel; its consequence and a
        /// kill give the damage to the fighter's formation.
        /// </summary>
        public int FormationDamage(int healthDamage, CombatExistingCharacterSet combatants, bool isKo)
        {
            float healthPercentage = healthDamage * 100f / combatants.MainCharacter.NonAbilityStats.Health.MaxHealth;
            int score = MathHelper.AccurateFloor(healthPercentage * settings.PerformanceSettings.PointsPerHealthPercent);

            PerformanceResultCalculator calculator = new PerformanceResultCalculator(settings.PerformanceResultSettings);
            return calculator.Consequence(score).FormationDamageInflicted + calculator.FormationDamageForKill(isKo);
        }

        /// <summary>
        /// Both duellists take the front line fatigue of their side for the turn, since the
        /// formation's fatigue skips them.
        /// </summary>
        public void ApplyFatigue(CombatExistingCharacterSet combatants)
        {
            EndOfTurnConsequence player = endOfTurnConsequences.Player;
            EndOfTurnConsequence enemy = endOfTurnConsequences.Enemy;
            combatants.MainCharacter.NonAbilityStats.Fatigue.ModifyShortTermFatigue(
                player.FatigueIncrementFrontLine + player.FatigueSupplement);
            combatants.Enemies[0].Character.NonAbilityStats.Fatigue.ModifyShortTermFatigue(
                enemy.FatigueIncrementFrontLine + enemy.FatigueSupplement);
        }
    }
}
