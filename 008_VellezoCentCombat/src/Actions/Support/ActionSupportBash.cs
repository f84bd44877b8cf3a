/*
 * Supplies the numbers for a bash between one attacker and one defender. It builds an attack
 * roller that sets the attacker's bash attack base against the defender's defense skill, and a
 * resistance roller that sets their Strength against each other. It also rolls stance damage for
 * the defender, rolls stance loss for the attacker on a failed attack, and returns fatigue cost
 * and expectation values. Each public method reads the fighters' state when it is called, not when
 * the object is built. The resisted variants call the plain stance methods with a
 * StanceLossProducer coefficient in place of the default multiplier of 1.
 */
using Vellezo.Cent.Combat.Actions.Outcome.Data;
using Vellezo.Cent.Combat.Actions.Rollers;
using Vellezo.Cent.Combat.Actions.Support.Data;
using Vellezo.Cent.Combat.Actions.Support.Wrappers;
using Vellezo.Cent.Combat.Actions.Utilities;
using Vellezo.Cent.Combat.Fighters;
using Vellezo.Cent.Combat.Modifiers;
using Vellezo.Cent.Combat.StanceLoss;
using Vellezo.Cent.Common.Rng;

namespace Vellezo.Cent.Combat.Actions.Support
{
	public class ActionSupportBash : ActionSupport
	{
		/// <summary>
		/// Sub-action data that selects the bash stance ranges and feeds the sub-action modifiers
		/// of both rollers.
		/// </summary>
		ISubSupportDataStanceAbater subActionSettings;
		IFighter attacker;
		IFighter defender;
		/// <summary>
		/// Gives the attacker's bash attack base and is passed again to the shield attack modifier.
		/// </summary>
		BashUtilityWrapper bashWrapper;
		ActorsEssential actors;
		string subDescription;

		public ActionSupportBash (
			IFighter attacker,
			IFighter defender,
			BashUtilityWrapper bashWrapper,
			string subDescription,
			ISubSupportDataStanceAbater subActionSettings,
			IActionSupportData settings
		): base (
			settings
		)
		{
			this.attacker = attacker;
			this.defender = defender;
			this.subDescription = subDescription;
			this.subActionSettings = subActionSettings;
			this.bashWrapper = bashWrapper;
			// Built once from the two constructor fighters; Actors always returns this same
			// instance.
			this.actors = new ActorsEssential (attacker, defender);
		}

		public ActorsEssential Actors
		{
			get {
				return actors;
			}
		}
		public string SubActionDescription
		{
			get {
				return subDescription;
			}
		}

		public ActionRoller MakeActionRoller ()
		{
			// The roller starts from attack base against defense skill, and each later call feeds
			// one situational modifier into the same producer before BuildActionRoller turns it
			// into a roller.
			int attackerAttack = bashWrapper.GetAttackBase (attacker);
			int defenderDefense = CombatValuesRetriever.GetDefenseSkill (defender.Character);
			ModifierListProducer modifier = MakeModifierListProducer ();

			modifier.BaseModifiers (attackerAttack, defenderDefense);
			modifier.SubActionAttackModifier (subDescription, subActionSettings);
			modifier.FormationAttackModifier (attacker);
			modifier.FormationProtectionModifier (defender);
			// The flag is false for the attacker's stats and true for the defender's, and every
			// pair of calls in this class uses it that way.
			modifier.NonAbilityStatsModifiers (attacker.Character.NonAbilityStats, false);
			modifier.NonAbilityStatsModifiers (defender.Character.NonAbilityStats, true);
			modifier.AttitudeAttackerModifier (attacker);
			modifier.AttitudeDefenderModifier (defender);
			modifier.IntimidatedPerformerModifier (attacker);
			modifier.IntimidatedOpponentModifier (defender);
			modifier.DefenseFocusModifier (defender);
			modifier.PreparedAttackModifier (attacker);
			modifier.ShieldAttackModifier (attacker, bashWrapper);
			modifier.ShieldGuardModifier (defender);
			modifier.ReachModifierWithShield (attacker, defender);
			modifier.ConfinedShieldlessModifier(defender);

			return BuildActionRoller (modifier);
		}

		public ActionRoller MakeOvercomeResistanceRoller ()
		{
			// Both sides resist with effective Strength. Only base, sub-action, stat and
			// intimidation modifiers apply here; formation, attitude, focus and shield modifiers
			// are left out.
			int attackerResisting = GetResistanceAbility (attacker);
			int defenderResisting = GetResistanceAbility (defender);
			ModifierListProducer modifier = MakeModifierListProducer ();

			modifier.BaseModifiers (attackerResisting, defenderResisting);
			modifier.SubActionOvercomeResModifier (subDescription, subActionSettings);
			modifier.NonAbilityStatsModifiers (attacker.Character.NonAbilityStats, false);
			modifier.NonAbilityStatsModifiers (defender.Character.NonAbilityStats, true);
			modifier.IntimidatedPerformerModifier (attacker);
			modifier.IntimidatedOpponentModifier (defender);

			return BuildActionRoller (modifier);
		}

		/// <summary>
		/// Same roll as StanceDamage, with the resisted-bash defender coefficient as the
		/// multiplier.
		/// </summary>
		public int ResistedStanceDamage ()
		{
			return StanceDamage (StanceLossProducer.ResistedBashDefCoefficient ());
		}

		/// <summary>
		/// Rolls within the sub-action's bash range using the inherited random source, then hands
		/// the attacker's attitude and the multiplier to AttitudeAlteredDamage; callers that omit
		/// the multiplier pass 1.
		/// </summary>
		public int StanceDamage (float resistedMultiplier = 1)
		{
			var damageRange = StanceLossProducer.RangeBashStanceLoss (subActionSettings);
			var stanceDamage = StanceLossProducer.RollStanceLoss (damageRange.Min, damageRange.Max, GetRandom ());

			return AttitudeAlteredDamage (attacker.AttitudeStatus.Attitude, stanceDamage, resistedMultiplier);
		}

		/// <summary>
		/// Attacker's loss when the bash was resisted: FailedStanceLoss with the resisted-bash
		/// attacker coefficient.
		/// </summary>
		public int ResistedStanceLoss (int divisor)
		{
			return FailedStanceLoss (divisor, StanceLossProducer.ResistedBashAttCoefficient ());
		}

		public int FailedStanceLoss (int divisor, float resistedMultiplier = 1)
		{
			var lossRange = StanceLossProducer.RangeBashFailedStanceLoss (subActionSettings);
			var lossValue = StanceLossProducer.RollFailedAttackStanceLoss (lossRange.Min, lossRange.Max, divisor, GetRandom ());

			// A multiplier approximately equal to 1 returns the rolled loss unchanged, which
			// avoids an exact float comparison. Any other multiplier is applied and floored, so a
			// loss of 7 with 0.5 gives 3.5, floored to 3.
			if (UnityEngine.Mathf.Approximately (resistedMultiplier, 1))
				return lossValue;

			return Common.Utils.MathHelper.AccurateFloor (lossValue * resistedMultiplier);
		}

		/// <summary>
		/// Combines both fighters' current stance with the roller's total modifier, so pass the
		/// roller that produced the failed attack.
		/// </summary>
		public AttackerLossDivisor FailedStanceLossDivisor (ActionRoller actionRoller)
		{
			var attackerStance = attacker.Character.NonAbilityStats.Stance;
			var defenderStance = defender.Character.NonAbilityStats.Stance;
			int totalModifier = actionRoller.TotalModifier;

			return StanceLossProducer.FailedAttackStanceLossDivisor (attackerStance, defenderStance, totalModifier);
		}

		public int GetFatigueCost ()
		{
			return
				BashFatigueCost (attacker.Character.NonAbilityStats.Stance, attacker.AttitudeStatus, attacker.Effects);
		}

		public int PerformedExpectationsSatisfaction ()
		{
			return OffensiveExpectationsSatisfaction (attacker.AttitudeStatus);
		}

		public int SuccessfulExpectationsSatisfaction ()
		{
			return AttackSuccessfulExpectationsSatisfaction ();
		}

		public int SuccessfulExpectationsSatisfactionTarget ()
		{
			return SufferedAttackSuccessfulExpectationsSatisfaction ();
		}

		int GetResistanceAbility (IFighter fighter)
		{
			return fighter.Character.EffectiveAttributes.Strength;
		}
	}
}
