using Vellezo.Cent.Combat.Modifiers;
using Vellezo.Cent.Common.Rng;
using System.Collections.Generic;
using Vellezo.Cent.Common.Utils;

namespace Vellezo.Cent.Combat.Formation.Clash
{
	/// <summary>
	///     A roller to determine Clash results based on its type
	/// </summary>
	/// <remarks>
	///     Based on the clash values of the modifiers of Combat Skills and Discipline as well as
	///         the Strength area pertaining to the Impact, the roller decides on the successful rolls for each side.
	/// </remarks>
	public class ClashRoller
	{
		/// <summary>
		/// Only the repetition counts are read here.
		/// </summary>
		private IClashConfiguration settings;

		public ClashRoller(IClashConfiguration settings)
		{
			this.settings = settings;
		}

		/// <summary>
		/// Rolls a single die for the player. The enemy has no separate initiative roll, so the
		/// player's modifier is already relative to the enemy's.
		/// </summary>
		public RollResult PlayerInitiative(ClashProspect clashValues)
		{
			// The player is the active side.
			int rollModifier = GetModifierForSide(clashValues.PlayerModifiers, clashValues.EnemyModifiers);

			return RandomLocator.RandomGenerator.RollDice(rollModifier);
		}

		public IEnumerable<RollResult> PlayerMomentum(ClashProspect clashValues, bool isExtraMomentum)
		{
			int rollModifier = GetModifierForSide(clashValues.PlayerModifiers, clashValues.EnemyModifiers);

			return RollMomentum(rollModifier, isExtraMomentum);
		}

		public IEnumerable<RollResult> EnemyMomentum(ClashProspect clashValues, bool isExtraMomentum)
		{
			// The sides are swapped so the enemy's total is the active one.
			int rollModifier = GetModifierForSide(clashValues.EnemyModifiers, clashValues.PlayerModifiers);

			return RollMomentum(rollModifier, isExtraMomentum);
		}

		public IEnumerable<RollResult> PlayerAdvantage(ClashProspect clashValues, bool isFury)
		{
			int rollModifier = GetModifierForSide(clashValues.PlayerModifiers, clashValues.EnemyModifiers);

			return RollAdvantage(rollModifier, isFury);
		}

		public IEnumerable<RollResult> EnemyAdvantage(ClashProspect clashValues, bool isFury)
		{
			int rollModifier = GetModifierForSide(clashValues.EnemyModifiers, clashValues.PlayerModifiers);

			// Each call returns fresh random rolls, so repeated calls give different results.
			return RollAdvantage(rollModifier, isFury);
		}

		/**
		 * Get the overall sum of roll modifiers for a given side
		 */
		private int GetModifierForSide(
			ModifierList activeSide,
			ModifierList passiveSide
		)
		{
			// Net modifier: active minus passive. For example, a total of 7 against 4 gives +3;
			// the enemy rolling against the same lists gets -3.
			return activeSide.GetTotal() - passiveSide.GetTotal();
		}

		private List<RollResult> RollMomentum(
			int rollModifier,
			bool isExtraMomentum = false
		)
		{
			var result = new List<RollResult>();
			// Zero or negative repetitions with no bonus produce an empty list, and so no
			// successes.
			int rolls = settings.MomentumRepetitions + (isExtraMomentum ? 1 : 0);

			for (int i = 0; i < rolls; i ++)
			{
				result.Add(RandomLocator.RandomGenerator.RollDice(rollModifier));
			}

			return result;
		}

		private List<RollResult> RollAdvantage(
			int rollModifier,
			bool isFury = false
		)
		{
			var result = new List<RollResult>();
			// Fury adds exactly one roll. For example, 3 repetitions become 4.
			int rolls = settings.AdvantageRepetitions + (isFury ? 1 : 0);

			for (int i = 0; i < rolls; i ++)
			{
				// Every roll shares the same modifier, so the rolls differ only by chance.
				result.Add(RandomLocator.RandomGenerator.RollDice(rollModifier));
			}

			return result;
		}
	}
}
