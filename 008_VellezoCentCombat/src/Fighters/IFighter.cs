/*
 * A single combatant: identity, its Character, current weapon, action selector and side, a tracker
 * object for each action's status plus attitude, speed, reach denial, formation modifiers and
 * effects, and a depiction signaller. Events report the end of actions and turns, attacks made and
 * received, and losses of stance and health percentage. The On methods are hooks for pre-round
 * start and finish, action end and turn end, while other methods inflict or recover stance and
 * health, add fatigue, tick cooldowns and reset after combat. It is IDisposable, so whoever owns a
 * fighter should dispose it.
 */
using System;
using Vellezo.Cent.Characters;
using Vellezo.Cent.Combat.Actions.Selectors;
using Vellezo.Cent.Combat.Attitudes;
using Vellezo.Cent.Combat.Fighters.ActionStatus;
using Vellezo.Cent.Combat.Fighters.Depiction;
using Vellezo.Cent.Combat.Fighters.Effects;
using Vellezo.Cent.Combat.Fighters.Reach;
using Vellezo.Cent.Combat.Fighters.Speed;
using Vellezo.Cent.Combat.Formation.Battalions.Commitments.Expectations;
using Vellezo.Cent.Characters.NonAbilities.Info;
using Vellezo.Cent.Items.Weapons;

namespace Vellezo.Cent.Combat.Fighters
{
    public interface IFighter : IDisposable
    {
        event EventHandler ActionEnded;
        event EventHandler TurnEnded;
        event EventHandler Attacked;
        event EventHandler WasAttacked;
        event EventHandler<int> AttackSuffered;
        /// <summary>
        /// Stance loss is reported with integer damage args and health loss as a float percentage,
        /// so listeners get different payload types.
        /// </summary>
        event EventHandler<DamageEventArgs<int>> StanceLossSuffered;
        event EventHandler<DamageEventArgs<float>> HealthPercentageLossSuffered;

        long Id { get; }
        Character Character { get; }
        IWeapon CurrentWeapon { get; }
        IActionSelector ActionSelector { get; }
        Side Side { get; }

        FactionsTracker FactionsTracker { get; }
        DefensiveFocusTracker DefensiveFocusStatus { get; }
        BodyPartDefendedTracker RecentlyDefendedBodyParts { get; }
        PrepareAttackTracker PrepareAttackStatus { get; }
        TrickTracker TrickStatus { get; }
        IntimidateActiveTracker IntimidatorStatus { get; }
        IntimidatePassiveTracker IntimidatedStatus { get; }
        ProtectAlliesTracker ProtectAlliesStatus { get; }
        AttitudeTracker AttitudeStatus { get; }
        RecoverTracker RecoverStatus { get; }
        SpeedFactorTracker SpeedFactor { get; }
        SuperiorityDeniedTracker ReachSuperiorityDenialMonitor { get; }
        FormationModifierSet FormationModifiers { get; }
        EffectsTrackerIndividual Effects { get; }
        DepictionSignaller DepictionSignaller { get; }
        bool IsInConfinedSpace { get; }

        void OnPreRoundStarted();
        void OnPreRoundFinishing();        
        void OnActionEnded();
        void OnTurnEnded();
        /// <summary>
        /// Health loss carries a cause and the attacker, InflictStanceLoss takes only the attacker,
        /// and SelfStanceLoss takes neither.
        /// </summary>
        void InflictHealthLoss(int healthLoss, IHealthLossCause cause, IFighter attacker);
        void InflictStanceLoss(int stanceLoss, IFighter attacker);
        /// <summary>
        /// IsAttacked, HasAttacked and WasAttackedSuccessfully are commands that return nothing;
        /// only the last takes data, the attacker's reach.
        /// </summary>
        void IsAttacked();
        void HasAttacked();
        void SelfStanceLoss(int stanceLoss);
        void StanceRecover(int stanceRecover);
        void AddShortTermFatigue(int fatigueIncrement);
        void ResetAfterCombat();
        void TickCooldowns();
        void WasAttackedSuccessfully(int attackerReach);
        /// <summary>
        /// The expectations writer is supplied after construction through this setter, and
        /// ExpectationsSatisfactionChange passes an integer change.
        /// </summary>
        void SetExpectationsWriter(ICommitmentExpectationsWriter expectationsWriter);
        void ExpectationsSatisfactionChange(int change);
    }
}
