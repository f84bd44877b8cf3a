/*
 * Builds the prepare-attack roll for one performer, setting their Discipline skill against a fixed
 * BaseDifficulty from the main settings. It also reports whether the performer is undisturbed, how
 * many actions they can spend, the fatigue cost and the offensive expectation satisfaction.
 */
using Vellezo.Cent.Combat.Actions.Rollers;
using Vellezo.Cent.Combat.Actions.Support.Data;
using Vellezo.Cent.Combat.Actions.Utilities;
using Vellezo.Cent.Combat.Fighters;
using Vellezo.Cent.Combat.Fighters.ActionStatus;
using Vellezo.Cent.Combat.Modifiers;

namespace Vellezo.Cent.Combat.Actions.Support
{
	public class ActionSupportPrepareAttack : ActionSupport
	{
		IFighter performer;
		IPrepareAttackConfiguration settings;

		public ActionSupportPrepareAttack (
			IFighter performer,
			IActionSupportData settings
		): base (
			settings
		)
		{
			this.performer = performer;
			// Only the prepare-attack part of the main settings is kept here; the full settings
			// object goes to the base class.
			this.settings = settings.MainSettings.PrepareAttackSettings;
		}

		public IFighter Performer {
			get {
				return performer;
			}
		}

		public ActionRoller MakeActionRoller ()
		{
			ModifierListProducer modifier = MakeModifierListProducer ();
			int discipline = performer.Character.Skills.Discipline;

			// The difficulty is a setting rather than an opponent's value, so no defender
			// modifiers are added.
			modifier.BaseModifiers (discipline, settings.BaseDifficulty);
			modifier.NonAbilityStatsModifiers (performer.Character.NonAbilityStats, false);
			modifier.IntimidatedPerformerModifier (performer);

			return BuildActionRoller (modifier);
		}

		public bool IsUndisturbed ()
		{
			return UndisturbedCalculator.IsUndisturbed (performer);
		}

		public int GetActionsToSpend ()
		{
			return SpendableActions (performer);
		}

		public int GetFatigueCost ()
		{
			return PrepareAttackFatigueCost (performer.Character.NonAbilityStats.Stance, performer.AttitudeStatus);
		}

		public int PerformedExpectationsSatisfaction ()
		{
			return OffensiveExpectationsSatisfaction (performer.AttitudeStatus);
		}
	}

}
