/*
 * Runs the Opening Hail javelin exchange between the player and enemy formations as a sequence of
 * steps that a driver calls in order. The initiative type is chosen first, then initiative is
 * calculated, rolled and applied. For each throwing side, the throw modifiers are calculated, the
 * throw is rolled and applied, and the kill modifiers are calculated before the kills are rolled
 * and applied. Each Calculate or Perform method returns a value and raises an event, and the
 * matching Apply method changes state and raises its own event. The shared state is the two effect
 * trackers, the two damage tallies and the act-in-advance flag, which the initiative methods read.
 */
using System;
using Vellezo.Cent.Combat.Formation.Throws.Effects;
using Vellezo.Cent.Combat.Formation.Throws.Modifiers;
using Vellezo.Cent.Combat.Formation.Utils;
using Vellezo.Cent.Combat.Modifiers;
using Vellezo.Cent.Common.Rng;

namespace Vellezo.Cent.Combat.Formation.Throws
{
    public class OpeningHail
    {
        private readonly PlayerFightingUnit playerFormation;
        private readonly EnemyFightingUnit enemyFormation;
        private readonly EffectsTrackerHail playerEffects;
        private readonly EffectsTrackerHail enemyEffects;
        private readonly HailDamage damageToPlayer;
        private readonly HailDamage damageToEnemy;

        private HailModifiersCalculator modifiersCalculator;
        private HailDamageCalculator damageCalculator;
        private HailKillsCalculator killsCalculator;
        private IndividualThrowPerformer individualThrowPerformer;

        /// <summary>
        /// Read by the initiative methods and the initiative events, so ChangeInitiativeType must
        /// run before them.
        /// </summary>
        private bool isActingInAdvance;

        public event EventHandler InitiativeContended;
        public event EventHandler<bool> DirectInitiativeAssigned;
        public event EventHandler<InitiativeSelectionEventArgs> InitiativeSelectionReadying;
        public event EventHandler InitiativeSelectionCompleted;
        public event EventHandler<HailInitiativeProspect> InitiativeModifiersChanged;
        public event EventHandler<RollResult> ActInAdvancePerformed;
        public event EventHandler<RollResult> NormalInitiativePerformed;
        public event EventHandler ActInAdvanceApplied;
        public event EventHandler NormalInitiativeApplied;
        public event EventHandler<bool> ThrowDirectionSet;
        public event EventHandler<ModifierList> ThrowModifiersChanged;
        public event EventHandler<ResultThrow> ThrowPerformed;
        public event EventHandler<ResultThrow> ThrowApplied;
        public event EventHandler<bool> KillsRollReadied;
        public event EventHandler<HailKillsProspect> KillsModifiersChanged;
        public event EventHandler<ResultKills> KillsPerformed;
        public event EventHandler<ResultKills> KillsApplied;
        public event EventHandler CloseWaiting;
        public event EventHandler CloseRequested;

        public OpeningHail(PlayerFightingUnit playerFormation, EnemyFightingUnit enemyFormation,
            HailHelpersFactory componentsFactory)
        {
            this.playerFormation = playerFormation;
            this.enemyFormation = enemyFormation;

            isActingInAdvance = false;
            // Each tracker is created knowing whether its side fights in loose order.
            playerEffects = componentsFactory.MakeEffectsTracker(
                playerFormation.Battalion.Side.IsLoose);
            enemyEffects = componentsFactory.MakeEffectsTracker(
                enemyFormation.Battalion.Side.IsLoose);
            damageToPlayer = new HailDamage();
            damageToEnemy = new HailDamage();

            modifiersCalculator = componentsFactory.MakeHailModifiersCalculator();
            damageCalculator = componentsFactory.MakeDamageCalculator();
            killsCalculator = componentsFactory.MakeHailKillsCalculator();
            individualThrowPerformer = componentsFactory.MakeIndividualThrowPerformer(
                playerFormation, enemyFormation);
        }

        public PlayerFightingUnit PlayerFormation => playerFormation;

        public EnemyFightingUnit EnemyFormation => enemyFormation;

        public EffectsTrackerHail PlayerEffects => playerEffects;

        public EffectsTrackerHail EnemyEffects => enemyEffects;

        public HailDamage DamageToPlayer => damageToPlayer;

        public HailDamage DamageToEnemy => damageToEnemy;

        public void ChangeInitiativeType(bool isActInAdvance)
        {
            this.isActingInAdvance = isActInAdvance;
            OnInitiativeSelectionReadying();
        }

        public void OnInitiativeContended()
        {
            InitiativeContended?.Invoke(this, null);
        }

        /// <summary>
        /// Completion is raised before DirectInitiativeAssigned, so listeners close the selection
        /// before they learn which side holds initiative.
        /// </summary>
        public void OnDirectInitiativeAssigned(bool toPlayer)
        {
            if (toPlayer)
            {
                playerEffects.SetThrowInitiative();
            }
            else
            {
                enemyEffects.SetThrowInitiative();
            }

            InitiativeSelectionCompleted?.Invoke(this, null);
            DirectInitiativeAssigned?.Invoke(this, toPlayer);
        }

        public void OnInitiativeSelectionReadying()
        {
            InitiativeSelectionReadying?.Invoke(this, 
                new InitiativeSelectionEventArgs(isActingInAdvance));
        }

        public void OnInitiativeSelectionCompleted()
        {
            InitiativeSelectionCompleted?.Invoke(this, null);
        }

        /// <summary>
        /// Both sides get normal initiative modifiers, each measured against the other side's
        /// javelin skill. In act-in-advance mode both leaders then add their bonus, so the enemy
        /// leader contributes as well.
        /// </summary>
        public HailInitiativeProspect CalculateInitiativeModifiers()
        {
            ModifierList playerMods = NormalInitiativeModifiers(playerFormation.Battalion,
                enemyFormation.Battalion);
            ModifierList enemyMods = NormalInitiativeModifiers(enemyFormation.Battalion,
                playerFormation.Battalion);

            if (isActingInAdvance)
            {
                playerMods = modifiersCalculator.AddActInAdvance(playerFormation.PlayerLeader, 
                    playerMods);
                enemyMods = modifiersCalculator.AddActInAdvance(enemyFormation.Leader, enemyMods);
            }

            var modifiers = new HailInitiativeProspect(playerMods, enemyMods);
            InitiativeModifiersChanged?.Invoke(this, modifiers);

            return modifiers;
        }

        public RollResult PerformInitiativeAssignment(HailInitiativeProspect modifiers)
        {
            RollResult result = OpeningHailRoller.RollInitiative(modifiers);

            if (isActingInAdvance)
            {
                ActInAdvancePerformed?.Invoke(this, result);
            }
            else
            {
                NormalInitiativePerformed?.Invoke(this, result);
            }

            return result;
        }

        /// <summary>
        /// Success gives the player initiative. An act-in-advance failure marks the player's timing
        /// as wrong and still returns true. Only a normal failure hands initiative to the enemy and
        /// returns false.
        /// </summary>
        public bool ApplyInitiativeAssignment(RollResult result)
        {
            if (result.IsSuccessful)
            {
                playerEffects.SetThrowInitiative();

                return true;
            }

            if (isActingInAdvance)
            {
                playerEffects.SetWrongTiming();
                return true;
            }

            enemyEffects.SetThrowInitiative();

            return false;
        }

        public void OnInitiativeAssignmentApplied()
        {
            if (isActingInAdvance)
            {
                ActInAdvanceApplied?.Invoke(this, null);
            }
            else
            {
                NormalInitiativeApplied?.Invoke(this, null);
            }
        }

        public void OnThrowDirectionSet(bool isPlayerThrowing)
        {
            ThrowDirectionSet?.Invoke(this, isPlayerThrowing);
        }

        /// <summary>
        /// The effects come from the thrower's own tracker, so the initiative, wrong timing and
        /// spoiled aim flags penalise or help the side that is throwing.
        /// </summary>
        public ModifierList CalculateThrowModifiers(bool isPlayerThrowing)
        {
            var thrower = GetBattalion(isPlayerThrowing);
            var victim = GetBattalion(!isPlayerThrowing);
            var effects = isPlayerThrowing ? playerEffects : enemyEffects;

            ModifierList modifiers = modifiersCalculator.CalculateThrowOnTarget(thrower,
                victim, effects);
            ThrowModifiersChanged?.Invoke(this, modifiers);

            return modifiers;
        }

        public ResultThrow PerformThrow(ModifierList throwModifiers, bool isPlayerThrowing)
        {
            var roll = OpeningHailRoller.RollThrow(throwModifiers);
            var result = new ResultThrow(roll, isPlayerThrowing);

            // Damage and the reduced-damage flag are set only on a successful roll. The flag is
            // decided first because the damage amount depends on it.
            if (roll.IsSuccessful)
            {
                var thrower = GetBattalion(isPlayerThrowing);
                var victim = GetBattalion(!isPlayerThrowing);

                int throwSkill = BattleValuesRetriever.GetThrowSkill(thrower.Unit);
                int throwAdvantage = thrower.Side.HighGround;
                int throwDefense = BattleValuesRetriever.GetThrowDefense(victim.Unit);
                int defenseDisadvantage = victim.Side.HighGround;

                result.IsReducedDamage = damageCalculator.IsReducedDamage(
                    throwSkill, throwAdvantage, defenseDisadvantage, throwDefense);
                result.Damage = damageCalculator.Damage(throwSkill, result.IsReducedDamage);
            }

            // Individual throws run only for player throws, on success or failure, and before
            // ThrowPerformed so listeners see their entries on the result.
            if (isPlayerThrowing)
            {
                individualThrowPerformer.Perform(result);
            }
            ThrowPerformed?.Invoke(this, result);

            return result;
        }

        /// <summary>
        /// Apply the result of a throw
        /// </summary>
        public void ApplyThrow(ResultThrow result)
        {
            // The victim's damage is incremented by result.Damage in every case. A successful
            // throw also spoils the victim's aim, but only while the victim can still throw.
            void Apply(HailDamage victimDamage, IHailThrower victimThrower, 
                EffectsTrackerHail victimEffectsTracker)
            {
                victimDamage.IncrementDamage(result.Damage);
                if (result.Roll.IsSuccessful && victimThrower.CanThrow)
                {
                    victimEffectsTracker.SetAimSpoiled();
                }
            }

            if (result.IsPlayerThrowing)
            {
                // The thrower loses CanThrow before Apply runs. As a result, the side that throws
                // second, having been hit first, gets a spoiled aim, while the side that already
                // threw is not affected.
                playerFormation.CanThrow = false;
                Apply(damageToEnemy, enemyFormation, enemyEffects);
            }
            else
            {
                enemyFormation.CanThrow = false;
                Apply(damageToPlayer, playerFormation, playerEffects);
            }

            ThrowApplied?.Invoke(this, result);
        }

        public void OnKillsRollReadied(bool isPlayerThrowing)
        {
            KillsRollReadied?.Invoke(this, isPlayerThrowing);
        }

        public HailKillsProspect CalculateKillsModifiers(bool isPlayerThrowing)
        {
            ModifierList throwerModifiers =
                modifiersCalculator.CalculateKillsModifierThrower(GetBattalion(isPlayerThrowing));
            ModifierList victimModifiers =
                modifiersCalculator.CalculateKillsModifierVictim(GetBattalion(!isPlayerThrowing));

            var modifiers = new HailKillsProspect(throwerModifiers, victimModifiers);
            KillsModifiersChanged?.Invoke(this, modifiers);

            return modifiers;
        }

        public ResultKills PerformKills(HailKillsProspect modifiers, bool isPlayerThrowing)
        {
            RollResult kills = OpeningHailRoller.RollKills(modifiers);
            // CalculateKills takes the victim's battalion first and the thrower's second, the
            // reverse of the isPlayerThrowing order used elsewhere.
            int calculatedKills =
                killsCalculator.CalculateKills(kills, GetBattalion(!isPlayerThrowing),
                GetBattalion(isPlayerThrowing));
            int formationDamageByKills = killsCalculator.GetFormationDamage(calculatedKills);

            var result = new ResultKills(kills, isPlayerThrowing, calculatedKills,
                formationDamageByKills);
            KillsPerformed?.Invoke(this, result);

            return result;
        }

        /// <summary>
        /// Apply results of kills to the target of these kills
        /// </summary>
        public void ApplyKills(ResultKills result)
        {
            void ApplyDamage(int damage, HailDamage damageRegister)
            {
                damageRegister.IncrementDamage(damage);
                damageRegister.Kills += result.Kills;
            }

            // Zero or negative kills leave both tallies untouched, but KillsApplied is still
            // raised.
            if (result.Kills > 0)
            {
                // Take damage from casualties
                ApplyDamage(result.FormationDamageByKills, result.IsPlayerThrowing ? 
                    damageToEnemy : damageToPlayer);
                // Non-character knockouts are queued only on the player's century, when the enemy
                // is the side that threw.
                if (!result.IsPlayerThrowing)
                {
                    playerFormation.CenturySize.EnqueueNonCharacterKo(result.Kills);
                }
            }

            KillsApplied?.Invoke(this, result);
        }

        public void OnCloseWaiting()
        {
            CloseWaiting?.Invoke(this, null);
        }

        public void OnCloseRequested()
        {
            CloseRequested?.Invoke(this, null);
        }

        /// <summary>
        /// Passes the opponent's javelin skill so CalculateNormalInitiative can decide the
        /// superior-skill bonus.
        /// </summary>
        private ModifierList NormalInitiativeModifiers(Battalions.Battalion battalion, 
            Battalions.Battalion opponent)
        {
            return modifiersCalculator.CalculateNormalInitiative(battalion, 
                opponent.Unit.Skills.Javelin);
        }

        private Battalions.Battalion GetBattalion(bool isPlayer)
        {
            return isPlayer ? playerFormation.Battalion : enemyFormation.Battalion;
        }
    }
}
