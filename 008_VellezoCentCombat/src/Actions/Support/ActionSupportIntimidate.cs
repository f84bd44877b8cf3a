/*
 * Resolves an intimidation that sets the attacker's effective Charisma against the defender's
 * effective Bravery, adding only a splendor modifier and both sides' stat modifiers. The penalty,
 * effect duration and morale loss come from the intimidate settings, alongside fatigue and
 * expectation values. The same raw attribute comparison decides whether a failure costs morale.
 */
using Vellezo.Cent.Combat.Actions.Outcome.Data;
using Vellezo.Cent.Combat.Actions.Rollers;
using Vellezo.Cent.Combat.Actions.Support.Data;
using Vellezo.Cent.Combat.Actions.Utilities;
using Vellezo.Cent.Combat.Fighters;
using Vellezo.Cent.Combat.Modifiers;

namespace Vellezo.Cent.Combat.Actions.Support
{
	public class ActionSupportIntimidate : ActionSupport
	{
		IActionSupportDataIntimidate settings;
		IFighter attacker;
		IFighter defender;
		ActorsEssential actors;

		public ActionSupportIntimidate (
			IFighter attacker,
			IFighter defender,
			IActionSupportDataIntimidate settings
		): base (
			settings
		)
		{
			this.settings = settings;
			this.attacker = attacker;
			this.defender = defender;
			this.actors = new ActorsEssential (attacker, defender);
		}

		public ActorsEssential Actors
		{
			get {
				return actors;
			}
		}

		public ActionRoller MakeActionRoller ()
		{
			int intimidatorAbility = GetIntimidatorAttribute (attacker);
			int defenderAbility = GetDefenderAttribute (defender);
			ModifierListProducer modifier = MakeModifierListProducer ();

			modifier.BaseModifiers (intimidatorAbility, defenderAbility);
			modifier.SplendorModifier (attacker);
			modifier.NonAbilityStatsModifiers (attacker.Character.NonAbilityStats, false);
			modifier.NonAbilityStatsModifiers (defender.Character.NonAbilityStats, true);

			return BuildActionRoller (modifier);
		}

		/// <summary>
		/// Penalty and duration are returned as set, with no per-fighter scaling.
		/// </summary>
		public int GetIntimidatedPenalty ()
		{
			return settings.Penalty;
		}

		public int GetDuration ()
		{
			return settings.EffectDuration;
		}

		public int GetFailureMoraleLoss ()
		{
			// Compares raw attributes, not the roll. Morale is lost only when Charisma is strictly
			// below Bravery, so 5 against 6 gives MoraleLoss, while 6 against 6 gives 0.
			if (GetIntimidatorAttribute (attacker) < GetDefenderAttribute (defender))
				return settings.MoraleLoss;
			return 0;
		}

		public int GetFatigueCost ()
		{
			return 
				IntimidateFatigueCost (attacker.Character.NonAbilityStats.Stance, attacker.AttitudeStatus);
		}

		public int PerformedExpectationsSatisfaction ()
		{
			return OffensiveExpectationsSatisfaction (attacker.AttitudeStatus);
		}

		int GetIntimidatorAttribute (IFighter fighter)
		{
			return fighter.Character.EffectiveAttributes.Charisma;
		}

		int GetDefenderAttribute (IFighter fighter)
		{
			return fighter.Character.EffectiveAttributes.Bravery;
		}
	}
}
