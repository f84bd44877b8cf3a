/*
 * Wraps a Character for one combat, holding its side, its formation modifiers and a set of
 * per-fighter status trackers that are built in the constructor in dependency order and receive
 * this fighter. Health, stance and fatigue changes are written directly to the character's
 * non-ability stats, and health and stance losses are announced through events carrying
 * DamageEventArgs. The reaction-system methods only raise events for listeners. Cooldowns from six
 * trackers are gathered into one list, so a single TickCooldowns call advances them all.
 * ResetAfterCombat undoes the stance cap the constructor may impose, and Dispose releases the
 * effects tracker.
 */
using System;
using System.Collections.Generic;
using Vellezo.Cent.Characters;
using Vellezo.Cent.Characters.NonAbilities;
using Vellezo.Cent.Characters.NonAbilities.Info;
using Vellezo.Cent.Combat.Actions.Selectors;
using Vellezo.Cent.Combat.Attitudes;
using Vellezo.Cent.Combat.Fighters.ActionStatus;
using Vellezo.Cent.Combat.Fighters.Depiction;
using Vellezo.Cent.Combat.Fighters.Effects;
using Vellezo.Cent.Combat.Fighters.Reach;
using Vellezo.Cent.Combat.Fighters.Speed;
using Vellezo.Cent.Combat.Formation.Battalions.Commitments.Expectations;
using Vellezo.Cent.Common.Cooldowns;
using Vellezo.Cent.Items.Weapons;
using UnityEngine;

namespace Vellezo.Cent.Combat.Fighters
{
    /// <summary>
    /// Represents a fighter.
    /// </summary>
    public sealed class Fighter : IFighter, IDisposable
    {
        #region Fields

        private readonly string id;
        private readonly Character character;

        private readonly IActionSelector actionSelector;

        private readonly Side side;
        private readonly FormationModifierSet formationModifiers;

        private readonly FactionsTracker factionsTracker;

        private readonly DefensiveFocusTracker defensiveFocusStatus;
        private readonly BodyPartDefendedTracker recentlyDefendedBodyParts;
        private readonly PrepareAttackTracker prepareAttackStatus;
        private readonly TrickTracker trickStatus;
        private readonly IntimidateActiveTracker intimidatorStatus;
        private readonly IntimidatePassiveTracker intimidatedStatus;
        private readonly ProtectAlliesTracker protectAlliesStatus;
        private readonly AttitudeTracker attitudeStatus;
        private readonly RecoverTracker recoverStatus;
        private readonly SpeedFactorTracker speedFactor;
        private readonly SuperiorityDeniedTracker reachSuperiorityDenialMonitor;
        private readonly EffectsTrackerIndividual effects;

        private readonly DepictionSignaller depictionSignaller;

        /// <summary>
        /// Starts as a null-object writer, so ExpectationsSatisfactionChange can be called before
        /// SetExpectationsWriter without a null check.
        /// </summary>
        private ICommitmentExpectationsWriter expectationsWriter;

        /// <summary>
        /// Filled once in the constructor; TickCooldowns walks it in insertion order.
        /// </summary>
        private List<ICooldown> cooldowners;

        #endregion

        #region events
        public event EventHandler ActionEnded;

        public event EventHandler TurnEnded;

        public event EventHandler Attacked;

        public event EventHandler WasAttacked;

        /// <summary>
        /// The int payload is the reach of the attack that connected, as passed to
        /// WasAttackedSuccessfully.
        /// </summary>
        public event EventHandler<int> AttackSuffered;

        public event EventHandler<DamageEventArgs<int>> StanceLossSuffered;

        /// <summary>
        /// The float payload is health lost as a percentage of maximum health, computed in
        /// InflictHealthLoss.
        /// </summary>
        public event EventHandler<DamageEventArgs<float>> HealthPercentageLossSuffered;

        #endregion

        #region Life-cycle

        public Fighter(
            Character character,
            IMainCombatConfiguration combatSettings,
            IEffectDataRepositoryIndividual effectsRepository,
            StatInterpreterSet statInterpreters,
            FighterActionsData actionsInitData,
            Side fighterSide,
            FormationModifierSet formationModifiers,
            IAttitude defaultAttitude)
        {
            this.character = character;

            side = fighterSide;
            // Ground counts as unfavourable when the side's slope coefficient is positive.
            // Example: slope 20 gives a cap of 80, and current stance is set to 80, so the fighter
            // starts full at the reduced cap. This changes the character's own stats, and
            // ResetAfterCombat restores them.
            if (side.IsUnfavourableGround)
            {
                int newMaxStance = 100 - side.SlopeCoefficient;

                character.NonAbilityStats.Stance.ChangeStanceCap(newMaxStance);
                character.NonAbilityStats.Stance.CurrentStance = newMaxStance;
            }
            this.formationModifiers = formationModifiers;
            factionsTracker = new FactionsTracker(side);
            
            /*
             * Order matters -> some statuses depend on the status of another.
             */
            defensiveFocusStatus = new DefensiveFocusTracker(this, combatSettings.DefenseFocusSettings);
            recentlyDefendedBodyParts = new BodyPartDefendedTracker(this, combatSettings.BodyPartDefendedSettings);
            // Takes defensiveFocusStatus, so it must be created after that tracker.
            prepareAttackStatus = new PrepareAttackTracker(this, defensiveFocusStatus, combatSettings.PrepareAttackSettings, combatSettings.CooldownSettings);
            trickStatus = new TrickTracker(combatSettings.CooldownSettings);
            intimidatorStatus = new IntimidateActiveTracker(combatSettings.CooldownSettings);
            intimidatedStatus = new IntimidatePassiveTracker(this);
            protectAlliesStatus = new ProtectAlliesTracker();
            attitudeStatus = new AttitudeTracker(this, defaultAttitude);
            recoverStatus = new RecoverTracker(this, combatSettings.RecoupFocusSettings, combatSettings.CooldownSettings);
            speedFactor = new SpeedFactorTracker(this, combatSettings.SpeedFactorSettings, statInterpreters.MoraleDecipherer);
            reachSuperiorityDenialMonitor = new SuperiorityDeniedTracker(this, combatSettings.SpatialSettings);
            effects = new EffectsTrackerIndividual(this, effectsRepository, combatSettings.SpatialSettings);

            depictionSignaller = new DepictionSignaller();

            // Created after all trackers, because the factory receives this fighter and may read
            // its statuses.
            actionSelector = actionsInitData.ActionsSelectorFactory.MakeActionSelector(this);

            expectationsWriter = new CommitmentExpectationsWriterNull();

            //List of things that need to be ticked at the end of each round.
            cooldowners = new List<ICooldown>();
            // These read the public properties, which return the fields assigned above, so this
            // block must stay after the tracker construction.
            cooldowners.Add(PrepareAttackStatus.Cooldown);
            cooldowners.Add(DefensiveFocusStatus.OwnEffectCooldown);
            cooldowners.Add(RecoverStatus.RecoupFocusCooldown);
            cooldowners.Add(TrickStatus.Cooldown);
            cooldowners.Add(IntimidatorStatus.Cooldown);
            cooldowners.Add(ProtectAlliesStatus.OwnEffectCooldown);
        }

        #endregion

        #region Sub-state accessors
        /// <summary>
        /// Comes from the character, not from the id field.
        /// </summary>
        public long Id { get { return character.Id; } }

        public Character Character { get { return character; } }

        public IWeapon CurrentWeapon { get { return character.Inventory.Weapon.HeldWeapon; } }

        public IActionSelector ActionSelector { get { return actionSelector; } }

        public Side Side { get { return side; } }
        
        public FactionsTracker FactionsTracker { get { return factionsTracker; } }

        public DefensiveFocusTracker DefensiveFocusStatus { get { return defensiveFocusStatus; } }

        public BodyPartDefendedTracker RecentlyDefendedBodyParts { get { return recentlyDefendedBodyParts; } }

        public PrepareAttackTracker PrepareAttackStatus { get { return prepareAttackStatus; } }

        public TrickTracker TrickStatus { get {  return trickStatus; } }

        public IntimidateActiveTracker IntimidatorStatus { get { return intimidatorStatus; } }

        public IntimidatePassiveTracker IntimidatedStatus { get { return intimidatedStatus; } }

        public ProtectAlliesTracker ProtectAlliesStatus { get { return protectAlliesStatus; } }

        public AttitudeTracker AttitudeStatus { get { return attitudeStatus; } }

        public RecoverTracker RecoverStatus { get { return recoverStatus; } }

        public SpeedFactorTracker SpeedFactor { get { return speedFactor; } }

        public SuperiorityDeniedTracker ReachSuperiorityDenialMonitor { get { return reachSuperiorityDenialMonitor; } }

        public FormationModifierSet FormationModifiers { get { return formationModifiers; } }

        public EffectsTrackerIndividual Effects { get { return effects; } }

        public DepictionSignaller DepictionSignaller { get { return depictionSignaller; } }

        /// <summary>
        /// Confinement belongs to the whole side, so every fighter on one side gets the same
        /// answer.
        /// </summary>
        public bool IsInConfinedSpace
        {
            get
            {
                return side.IsConfined;
            }
        }

        #endregion

        #region Messaging

        /// <summary>
        /// Messages the fighter of the start of the pre-round.
        /// </summary>
        public void OnPreRoundStarted()
        {
            depictionSignaller.StartPreRound();
        }

        /// <summary>
        /// Messages the fighter that the pre-round is ending.
        /// </summary>
        public void OnPreRoundFinishing()
        {
            depictionSignaller.StopPreRound();
        }

        /// <summary>
        /// Messages the fighter that its action has ended.
        /// </summary>
        public void OnActionEnded()
        {
            // Raised with null event args; listeners must not expect data.
            ActionEnded?.Invoke(this, null);
        }

        /// <summary>
        /// Messages the fighter that its turn has ended.
        /// </summary>
        public void OnTurnEnded()
        {
            TurnEnded?.Invoke(this, null);
        }

        #endregion

        #region Methods - Queries

        /// <summary>
        /// Inflicts health loss on this fighter.
        /// </summary>
        /// <param name="healthLoss">Health to lose</param>
        public void InflictHealthLoss(int healthLoss, IHealthLossCause cause, IFighter attacker)
        {
            // Current health and alive state are captured before LoseHealth, so both the loss and
            // a death caused by this hit can be derived afterwards.
            IHealth health = character.NonAbilityStats.Health;

            int currentHealth = health.CurrentHealth;
            bool wasAlive = health.IsAlive;

            health.LoseHealth(healthLoss, cause);

            // Health after the loss is clamped at 0, so overkill is not counted. Example: 30
            // health of 120, hit for 50, leaves -20, clamped to 0, giving 30 / 120 * 100 = 25%.
            // The event is raised even when the loss is 0. It is marked fatal only if the fighter
            // was alive before and dead after, so hitting an already dead fighter is never fatal
            // again.
            float lossPercentage = (float)(currentHealth - Mathf.Max(health.CurrentHealth, 0)) / (float)health.MaxHealth * 100f;
            HealthPercentageLossSuffered?.Invoke(this, new DamageEventArgs<float>(attacker, this, lossPercentage, wasAlive && !health.IsAlive));
        }

        /// <summary>
        /// Inflicts stance loss on this fighter.
        /// </summary>
        /// <param name="stanceLoss">Stance to lose</param>
        public void InflictStanceLoss(int stanceLoss, IFighter attacker)
        {
            Stance stance = character.NonAbilityStats.Stance;

            int currentStance = stance.CurrentStance;

            stance.CurrentStance -= stanceLoss;

            // The damage is the actual change in CurrentStance rather than stanceLoss, so whatever
            // value the Stance setter keeps decides the reported amount.
            int damageDealt = currentStance - stance.CurrentStance;
            // Only a positive change raises the event and registers damage with the recover
            // tracker. The event is always marked non-fatal.
            if (damageDealt > 0)
            {
                StanceLossSuffered?.Invoke(this, new DamageEventArgs<int>(attacker, this, damageDealt, false));

                recoverStatus.RegisterStanceDamage(damageDealt);
            }
        }

        /// <summary>
        /// Inflicts stance loss on this fighter. Typically, for self-inflicted stance damage (stance costs for abilities, actions, etc...).
        /// </summary>
        /// <param name="stanceLoss">Stance to lose</param>
        public void SelfStanceLoss(int stanceLoss)
        {
            Stance stance = character.NonAbilityStats.Stance;
            // Unlike InflictStanceLoss, this raises no event and registers nothing with the
            // recover tracker.
            stance.CurrentStance -= stanceLoss;
        }

        /// <summary>
        /// Recovers stance for this pugilist.
        /// </summary>
        /// <param name="stanceRecover">Amount of stance to be recovered</param>
        public void StanceRecover(int stanceRecover)
        {
            Stance stance = character.NonAbilityStats.Stance;
            // Goes through the same CurrentStance setter as losses, so any limit that setter
            // applies applies here too.
            stance.CurrentStance += stanceRecover;
        }

        /// <summary>
        /// Adds to this fighter's panting.
        /// </summary>
        /// <param name="fatigueIncrement">Panting to add</param>
        public void AddShortTermFatigue(int fatigueIncrement)
        {
            Fatigue fatigue = character.NonAbilityStats.Fatigue;
            fatigue.ModifyShortTermFatigue(fatigueIncrement);
        }

        #endregion

        #region Methods - queries for Reaction System
        /*
         * Note that the damage inflicted gotta be calculated by the respective combat formula, after this registering.
         */

        /// <summary>
        /// Registers that this fighter has chosen to try to attack.
        /// </summary>
        public void HasAttacked()
        {
            // Only raises Attacked for listeners. No stat is changed here.
            Attacked?.Invoke(this, null);
        }

        /// <summary>
        /// Registers that this fighter has chosen to react to an attack launched against them.
        /// </summary>
        public void IsAttacked()
        {
            WasAttacked?.Invoke(this, null);
        }

        /// <summary>
        /// Registers that an attack other that the consequence of a Trick, TakeOut or Intimidate that was about to hit this fighter, did indeed connect.
        /// </summary>
        /// <param name="attackerReach">Reach of the attack that hit</param>
        public void WasAttackedSuccessfully(int attackerReach)
        {
            // Forwards the attacker's reach to AttackSuffered listeners.
            AttackSuffered?.Invoke(this, attackerReach);
        }

        #endregion

        #region Expecations state
        public void SetExpectationsWriter(ICommitmentExpectationsWriter expectationsWriter)
        {
            this.expectationsWriter = expectationsWriter;
        }

        public void ExpectationsSatisfactionChange(int change)
        {
            // Goes to whichever writer was set last, or to the null-object writer by default.
            expectationsWriter.ApplyChange(change);            
        }

        #endregion

        #region Reset state

        /// <summary>
        /// Returns the fighter back to its pre-fight state.
        /// </summary>
        public void ResetAfterCombat()
        {
            // Restores the cap and sets stance back to 100, the same base the constructor lowers
            // on unfavourable ground. Health and fatigue are not reset here.
            Stance stance = character.NonAbilityStats.Stance;
            stance.ResetStanceCap();
            stance.CurrentStance = 100;
        }

        #endregion

        #region Cooldown Ticking
        /// <summary>
        /// Advances each of the six cooldowns gathered in the constructor by one tick.
        /// </summary>
        public void TickCooldowns()
        {
            foreach (ICooldown cooldowner in cooldowners)
            {
                cooldowner.Tick();
            }
        }
        #endregion

        public void Dispose()
        {
            // Only the effects tracker is disposed.
            effects.Dispose();
        }
    }
}
