/*
 * Supplies the recover action for one performer. It decides whether success is assured, builds a
 * roll driven by half the performer's Coordination, and computes the stance recovered in each
 * case, along with the fatigue malus and cost. Coordination is read from the effective attributes
 * on every call.
 */
using Vellezo.Cent.Combat.Actions.Rollers;
using Vellezo.Cent.Combat.Actions.Support.Data;
using Vellezo.Cent.Combat.Actions.Utilities;
using Vellezo.Cent.Combat.Fighters;
using Vellezo.Cent.Combat.Modifiers;
using Vellezo.Cent.Common.Utils;

namespace Vellezo.Cent.Combat.Actions.Support
{
	public class ActionSupportRecover : ActionSupport
	{
		IActionSupportDataRecover settings;
		IFighter performer;

		public ActionSupportRecover (
			IFighter performer,
			IActionSupportDataRecover settings
		): base (
			settings
		)
		{
			this.performer = performer;
			this.settings = settings;
		}

		public IFighter Performer {
			get {
				return performer;
			}
		}

		/// <summary>
		/// True when either check holds; IsReady runs only if IsUndisturbed is false.
		/// </summary>
		public bool IsSure ()
		{
			return IsUndisturbed () || IsReady ();
		}

		public bool IsUndisturbed ()
		{
			return UndisturbedCalculator.IsUndisturbed (performer);
		}

		public bool IsReady ()
		{
			return performer.Effects.HasRecoupFocus;
		}

		public ActionRoller MakeActionRoller ()
		{
			ModifierListProducer modifier = MakeModifierListProducer ();
			int coordination = GetCoordination ();
			int coordinationModifier = RecoverCoordinationModifier (coordination);

			// Half the Coordination, truncated, is set against the fixed BaseModifier, so
			// Coordination 7 gives 3. The later calls cover recent stance damage, an opponent too
			// close, and a bonus from BonusForFailure and the count of consecutive failed
			// recovers.
			modifier.BaseModifiers (coordinationModifier, settings.BaseModifier);
			modifier.RecentStanceDamageModifier (performer);
			modifier.NoStanceStatsModifiers (performer.Character.NonAbilityStats);
			modifier.IntimidatedPerformerModifier (performer);
			modifier.RecoverOpponentTooCloseModifier (performer);
			modifier.ConsecutiveFailuresModifier (settings.BonusForFailure, performer.RecoverStatus.ConsecutiveRecoversFailed);

			return BuildActionRoller (modifier);
		}

		public int CrdBasedRecoveredStance ()
		{
			int coordination = GetCoordination ();

			// Uses integer division, so a base of 2, Coordination 7 and a divisor of 3 give 2 + 2
			// = 4; RecoveredQtyCrdDivisor must be non-zero.
			return settings.RecoveredQtyBase + coordination / settings.RecoveredQtyCrdDivisor;
		}

		public int RecoveryFatigueMalus ()
		{
			// Fatigue level times the per-level malus, so level 2 with a malus of 3 gives 6.
			return performer.Character.NonAbilityStats.Fatigue.FatigueLevel () * settings.FatigueLevelMalus;
		}

		public int GetFatigueCost ()
		{
			return RecoverFatigueCost (performer.Character.NonAbilityStats.Stance, performer.AttitudeStatus, performer.Effects);
		}

		public int UndisturbedRecoveredStance ()
		{
			// Integer division truncates toward zero, so Coordination 7 gives 3, 6 gives 2, and 0
			// gives 0 because -1 / 2 is 0 in C#.
			int crdModifier = (GetCoordination () - 1) / 2;

			return settings.UndisturbedRecoveredQtyBase + crdModifier;
		}

		int RecoverCoordinationModifier (int coordination)
		{
			return coordination / 2;
		}


		int GetCoordination ()
		{
			return performer.Character.EffectiveAttributes.Coordination;
		}
	}

}
