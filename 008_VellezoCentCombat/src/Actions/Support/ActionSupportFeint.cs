/*
 * Supplies the values for a feint. It builds an attack roller that sets the attacker's feint skill
 * against the defender's defense skill, and an Awareness-against-Awareness roller for overcoming
 * resistance. It also rolls stance damage reduced according to how far the defender's stance is
 * below its maximum, rolls attacker stance loss on failure, and returns fatigue cost and
 * expectation values. StanceDamage takes the reduction as an argument and DamageReduction produces
 * it, but the class never links the two, so the caller must. Fighter state is read on every call.
 */
using Vellezo.Cent.Combat.Actions.Outcome.Data;
using Vellezo.Cent.Combat.Actions.Rollers;
using Vellezo.Cent.Combat.Actions.Support.Data;
using Vellezo.Cent.Combat.Actions.Utilities;
using Vellezo.Cent.Combat.Fighters;
using Vellezo.Cent.Combat.Modifiers;
using Vellezo.Cent.Combat.StanceLoss;
using Vellezo.Cent.Characters;
using Vellezo.Cent.Common.Rng;

namespace Vellezo.Cent.Combat.Actions.Support
{
	public class ActionSupportFeint : ActionSupport
	{
		/// <summary>
		/// Feint-specific settings that hold the two stance-lack thresholds and the per-step damage
		/// reduction.
		/// </summary>
		IActionSupportDataFeint settings;
		ISubSupportDataStanceAbater subActionSettings;
		IFighter attacker;
		IFighter defender;
		ActorsEssential actors;
		string subDescription;

		public ActionSupportFeint (
			IFighter attacker,
			IFighter defender,
			string subDescription,
			ISubSupportDataStanceAbater subActionSettings,
			IActionSupportDataFeint settings
		): base (
			settings
		)
		{
			this.attacker = attacker;
			this.defender = defender;
			this.subDescription = subDescription;
			this.settings = settings;
			this.subActionSettings = subActionSettings;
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
			Character attackerCharacter = attacker.Character;
			Character defenderCharacter = defender.Character;
			int feintSkill = CombatValuesRetriever.GetFeintSkill (attackerCharacter);
			int defenderDefense = CombatValuesRetriever.GetDefenseSkill (defenderCharacter);
			// Feint skill against defense skill opens the contest; later calls feed situational
			// modifiers into the same producer.
			ModifierListProducer modifier = MakeModifierListProducer ();

			modifier.BaseModifiers (feintSkill, defenderDefense);
			modifier.SubActionAttackModifier (subDescription, subActionSettings);
			modifier.FormationAttackModifier (attacker);
			modifier.FormationProtectionModifier (defender);
			modifier.NonAbilityStatsModifiers (attackerCharacter.NonAbilityStats, false);
			modifier.NonAbilityStatsModifiers (defenderCharacter.NonAbilityStats, true);
			modifier.AttitudeAttackerModifier (attacker);
			modifier.AttitudeDefenderModifier (defender);
			modifier.IntimidatedPerformerModifier (attacker);
			modifier.IntimidatedOpponentModifier (defender);
			modifier.DefenseFocusModifier (defender);
			modifier.PreparedAttackModifier (attacker);
			// Where the bash roller uses shield attack and shield reach modifiers, the feint
			// roller uses weapon accuracy and weapon reach.
			modifier.WeaponAccuracyModifier (attacker);
			modifier.ShieldGuardModifier (defender);
			modifier.WeaponReachModifier (attacker, defender);
			modifier.ConfinedShieldlessModifier(defender);

			return BuildActionRoller (modifier);
		}

		public ActionRoller MakeOvercomeResistanceRoller ()
		{
			// Both fighters resist with effective Awareness, with the same reduced modifier set as
			// the bash resistance roll.
			int attackerResisting = GetResistanceAttribute (attacker);
			int defenderResisting = GetResistanceAttribute (defender);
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
		/// Same as StanceDamage, with the resisted-feint coefficient as the multiplier.
		/// </summary>
		public int ResistedStanceDamage (int damageReduction)
		{
			return StanceDamage (damageReduction, StanceLossProducer.ResistedFeintCoefficient ());
		}

		public int StanceDamage (int damageReduction, float resistedMultiplier = 1)
		{
			var damageRange = StanceLossProducer.RangeFeintStanceLoss (subActionSettings);
			var stanceDamage = StanceLossProducer.RollStanceLoss (damageRange.Min, damageRange.Max, GetRandom ());
			// The reduction is subtracted before attitude scaling, and the result never drops
			// below 1. For example, a roll of 3 with a reduction of 4 gives max(-1, 1) = 1.
			stanceDamage = UnityEngine.Mathf.Max (stanceDamage - damageReduction, 1);

			return AttitudeAlteredDamage (attacker.AttitudeStatus.Attitude, stanceDamage, resistedMultiplier);
		}

		public int DamageReduction ()
		{
			int stanceMissing = defender.Character.NonAbilityStats.Stance.MissingStanceToMax;
			int reduction = 0;

			// The two steps add up. Missing stance at or above StanceModerateLack gives one
			// DamageReduction, and at or above StanceSevereLack adds another. With a reduction of
			// 2 and thresholds of 3 and 6, missing 7 gives 4, missing 4 gives 2 and missing 2
			// gives 0.
			if (stanceMissing >= settings.StanceModerateLack)
				reduction = settings.DamageReduction;
			if (stanceMissing >= settings.StanceSevereLack)
				reduction += settings.DamageReduction;

			return reduction;
		}

		/// <summary>
		/// Unlike the bash version, this takes no resisted multiplier; the roll comes straight from
		/// the feint failure range and the divisor.
		/// </summary>
		public int FailedStanceLoss (int divisor)
		{
			var lossRange = StanceLossProducer.RangeFeintFailedStanceLoss (subActionSettings);
			return StanceLossProducer.RollFailedAttackStanceLoss (lossRange.Min, lossRange.Max, divisor, GetRandom ());
		}

		/// <summary>
		/// Computes the divisor from both stances and the failed roller's total modifier, the same
		/// way as for bash and strike.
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
			return FeintFatigueCost (attacker.Character.NonAbilityStats.Stance, attacker.AttitudeStatus, attacker.Effects);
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

		int GetResistanceAttribute (IFighter fighter)
		{
			return fighter.Character.EffectiveAttributes.Awareness;
		}
	}

}
