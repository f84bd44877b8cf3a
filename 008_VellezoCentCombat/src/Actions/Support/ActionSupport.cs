/*
 * Provides the shared arithmetic that combat actions use for fatigue costs, attitude-adjusted
 * damage and expectations satisfaction. It also hands out a few collaborators built from the
 * injected support data. Each fatigue-cost entry point picks one base cost from
 * FatigueCostSettings and passes it to one of three private helpers. GetFatigueCost applies the
 * stance and changed-attitude adjustments. The attack and recover variants then add attitude or
 * effect adjustments on top. All methods except the constructor are protected, so only subclasses
 * can call them. The class keeps no state beyond what the constructor sets.
 */
using Vellezo.Cent.Characters.NonAbilities;
using Vellezo.Cent.Common.Rng;
using Vellezo.Cent.Combat.Actions.Rollers;
using Vellezo.Cent.Combat.Actions.Support.Data;
using Vellezo.Cent.Combat.Actions.Utilities;
using Vellezo.Cent.Combat.Attitudes;
using Vellezo.Cent.Combat.Modifiers;
using Vellezo.Cent.Combat.StanceLoss;
using Vellezo.Cent.Characters.Anatomy;
using Vellezo.Cent.Combat.Fighters.Effects;
using Vellezo.Cent.Combat.Fighters;
using Vellezo.Cent.Common.Utils;
using UnityEngine;

namespace Vellezo.Cent.Combat.Actions.Support
{
    public class ActionSupport {

        /// <summary>
        /// Main settings read once from the support data; every fatigue and expectations method
        /// reads its base values from here on each call.
        /// </summary>
        private IMainCombatConfiguration mainSettings;
        /// <summary>
        /// Provides the FatigueStanceCalculator used by GetFatigueCost, and is also handed to each
        /// new ModifierListProducer.
        /// </summary>
        private StatInterpreterSet statInterpreters;
        /// <summary>
        /// Built once in the constructor from the stance-loss settings, then shared with subclasses
        /// through the StanceLossProducer property.
        /// </summary>
        private StanceLossProducer stanceLossProducer;

        public ActionSupport(IActionSupportData supportData) 
        {
            mainSettings = supportData.MainSettings;
            statInterpreters = supportData.StatInterpreters;
            stanceLossProducer = new StanceLossProducer(mainSettings.StanceLossSettings);
        }

        /// <summary>
        /// Returns the same instance on every call instead of building a new producer each time.
        /// </summary>
        protected StanceLossProducer StanceLossProducer
        {
            get { return stanceLossProducer; }
        }

        /// <summary>
        /// Each call returns a new producer built from the same settings and interpreters.
        /// </summary>
        protected ModifierListProducer MakeModifierListProducer()
        {
            return new ModifierListProducer(mainSettings, statInterpreters);
        }

        /// <summary>
        /// Passes the producer's Modifiers to the new roller.
        /// </summary>
        protected ActionRoller BuildActionRoller(ModifierListProducer modifiersProducer)
        {
            return new ActionRoller(modifiersProducer.Modifiers);
        }

        /// <summary>
        /// Reads the generator from RandomLocator on every call rather than caching it.
        /// </summary>
        protected IRandom GetRandom()
        {
            return RandomLocator.RandomGenerator;
        }

        /// <summary>
        /// Multiplies the attitude's damage multiplier by otherMultiplier and floors the product
        /// with MathHelper.AccurateFloor. The result is then clamped to at least 1. For example, a
        /// base of 0 with a total multiplier of 1 gives a newDamage of 0, and the method returns 1.
        /// </summary>
        protected int AttitudeAlteredDamage(IAttitude attitude, int baseDamage, float otherMultiplier = 1f)
        {
            float totMultiplier = otherMultiplier * attitude.DamageMultiplier;
            int newDamage;
            // When the combined multiplier is approximately 1, the base damage is returned
            // unchanged. This keeps float error, such as a product just under an integer, from
            // being floored one point too low.
            if (Mathf.Approximately(totMultiplier, 1))
            {
                newDamage = baseDamage;
            }
            else
            {
                newDamage = MathHelper.AccurateFloor(baseDamage * totMultiplier);
            }
            // plain attacks must deal at least 1 damage
            return Mathf.Max(newDamage, 1);
        }

        /// <summary>
        /// Adds the attitude's flat satisfaction to the base value, with no clamping, so a negative
        /// attitude value can push the result below zero.
        /// </summary>
        protected int AttitudeAlteredExpectations(IAttitude attitude, int baseExpectationsSatisfaction)
        {
            return baseExpectationsSatisfaction + attitude.ExpectationsSatisfaction;
        }

        protected int FatigueBodyPartDamage(IBodyPart bp, int healthDamage, int defenderMaxHealth)
        {
            return BodyPartAccessoryDamage.FatigueBodyPartDamage(bp, healthDamage, defenderMaxHealth);
        }

        protected int StrikeFatigueCost(Stance performerStance, AttitudeTracker attitudeStatus, EffectsTrackerIndividual effects)
        {
            return FatigueCostAttack(mainSettings.FatigueCostSettings.Strike, 
                performerStance, attitudeStatus, effects);
		}

        protected int FeintFatigueCost(Stance performerStance, AttitudeTracker attitudeStatus, EffectsTrackerIndividual effects)
        {
            return FatigueCostAttack(mainSettings.FatigueCostSettings.Feint,
                performerStance, attitudeStatus, effects);
        }

        protected int BashFatigueCost(Stance performerStance, AttitudeTracker attitudeStatus, EffectsTrackerIndividual effects)
        {
            return FatigueCostAttack(mainSettings.FatigueCostSettings.Bash,
                performerStance, attitudeStatus, effects);
        }


        protected int TrickFatigueCost(Stance performerStance, AttitudeTracker attitudeStatus, EffectsTrackerIndividual effects)
        {
            return FatigueCostAttack(mainSettings.FatigueCostSettings.Feint,
                performerStance, attitudeStatus, effects);
        }

        protected int IntimidateFatigueCost(Stance performerStance, AttitudeTracker attitudeStatus)
        {
            return GetFatigueCost(mainSettings.FatigueCostSettings.Feint, performerStance, attitudeStatus);
        }

        protected int RecoverFatigueCost(Stance performerStance, AttitudeTracker attitudeStatus, EffectsTrackerIndividual effects)
        {
            return FatigueCostRecover(mainSettings.FatigueCostSettings.Recover,
                performerStance, attitudeStatus, effects);
        }

        protected int PrepareAttackFatigueCost(Stance performerStance, AttitudeTracker attitudeStatus)
        {
            return GetFatigueCost(mainSettings.FatigueCostSettings.PrepareAttack, performerStance, attitudeStatus);
        }

        protected int RecoupFocusFatigueCost(Stance performerStance, AttitudeTracker attitudeStatus)
        {
            return GetFatigueCost(mainSettings.FatigueCostSettings.Recover, performerStance, attitudeStatus);
        }

        protected int ProtectAlliesFatigueCost(Stance performerStance, AttitudeTracker attitudeStatus)
        {
            return GetFatigueCost(mainSettings.FatigueCostSettings.Feint,
                     performerStance, attitudeStatus);
        }

        protected int DefensiveFocusAttackedFatigueCost(Stance performerStance, AttitudeTracker attitudeStatus)
        {
            return GetFatigueCost(mainSettings.FatigueCostSettings.DefensiveFocusAttacked,
                     performerStance, attitudeStatus);
        }
        
        /// <summary>
        /// Offensive and defensive satisfaction pass through the attitude adjustment, but the
        /// success and wound values below are the raw settings with no attitude applied.
        /// </summary>
        protected int OffensiveExpectationsSatisfaction(AttitudeTracker attitudeStatus)
        {
            return AttitudeAlteredExpectations(attitudeStatus.Attitude, mainSettings.ExpectationsSatisfactionSettings.OffensiveAction);
        }

        protected int DefensiveExpectationsSatisfaction(AttitudeTracker attitudeStatus)
        {
            return AttitudeAlteredExpectations(attitudeStatus.Attitude, mainSettings.ExpectationsSatisfactionSettings.DefensiveAction);
        }

        protected int AttackSuccessfulExpectationsSatisfaction()
        {
            return mainSettings.ExpectationsSatisfactionSettings.SuccessfulAttack;
        }

        protected int SufferedAttackSuccessfulExpectationsSatisfaction()
        {
            return mainSettings.ExpectationsSatisfactionSettings.SuccessfulAttackSuffered;
        }
        
        protected int InflictedWoundExpectationsSatisfaction()
        {
            return mainSettings.ExpectationsSatisfactionSettings.WoundInflicted;
        }

        protected int SufferedWoundExpectationsSatisfaction()
        {
            return mainSettings.ExpectationsSatisfactionSettings.WoundSuffered;
        }

        /// <summary>
        /// Reads the fighter's per-round action count from its speed factor.
        /// </summary>
        protected int SpendableActions(IFighter fighter)
        {
            return fighter.SpeedFactor.RoundActions;
        }

        /// <summary>
        /// Converts the base cost through the stance calculator, then adds ChangedAttitudeIncrement
        /// only when the attitude changed after the fighter's first action. For example, a stance
        /// cost of 10 with an increment of 2 gives 12.
        /// </summary>
        private int GetFatigueCost(int baseCost, Stance performerStance, AttitudeTracker performerAttitudeStatus)
        {
            int cost = statInterpreters.FatigueStanceCalculator.GetCost(baseCost, performerStance);
            if (performerAttitudeStatus.HasChangedAfterFirstAction)
                return cost + mainSettings.FatigueCostSettings.ChangedAttitudeIncrement;
            else
                return cost;
        }

        /// <summary>
        /// The order of steps matters here. The stance-adjusted cost and the attitude's
        /// AttacksFatigueCost are added first, and the prepare multiplier then scales that whole
        /// sum. For example, 12 plus 3 gives 15; with a 0.5 multiplier while preparing or botched,
        /// the result is AccurateFloor(7.5).
        /// </summary>
        private int FatigueCostAttack(int baseAttackCost, Stance performerStance, AttitudeTracker attitudeStatus, EffectsTrackerIndividual effects)
        {
            int cost = GetFatigueCost(baseAttackCost, performerStance, attitudeStatus);
            cost += attitudeStatus.Attitude.AttacksFatigueCost;
            if (effects.IsPreparingOrBotched)
                cost = MathHelper.AccurateFloor(cost * mainSettings.PrepareAttackSettings.FatigueCostMultiplier);
            return cost;
        }

        /// <summary>
        /// Works like the attack variant but adds no attitude cost. The RecoupFocus multiplier
        /// applies only while the effect is active and scales the stance- and attitude-adjusted
        /// cost.
        /// </summary>
        private int FatigueCostRecover(int baseRecoverCost, Stance performerStance, AttitudeTracker attitudeStatus, EffectsTrackerIndividual effects)
        {
            int cost = GetFatigueCost(baseRecoverCost, performerStance, attitudeStatus);
            if (effects.HasRecoupFocus)
                cost = MathHelper.AccurateFloor(cost * mainSettings.RecoupFocusSettings.FatigueCostMultiplier);
            return cost;
        }
	}
}
