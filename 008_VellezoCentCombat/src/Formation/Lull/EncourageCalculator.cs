/*
 * Computes the figures of an encourage step from leader charisma, troop opinion, unit bravery and
 * standard bearer charisma, with every weight taken from the injected configuration.
 * EncouragePerformer calls the interval, halving, boost and amount methods and combines them into
 * one mass result. Random rolls go through the shared generator.
 */
using Vellezo.Cent.Characters.Attributes;
using Vellezo.Cent.Common.General;
using static Vellezo.Cent.Common.Rng.RandomLocator;
using UnityEngine;

namespace Vellezo.Cent.Combat.Formation.Lull
{
	public class EncourageCalculator
	{
		private IEncourageConfiguration settings;


		public EncourageCalculator(IEncourageConfiguration settings)
		{
			this.settings = settings;
		}


		/// <summary>
		/// Upper bound is (Charisma + opinion × MultiplierOpinion) / RestoreDivisor, clamped at 0;
		/// lower bound is upper / LowerBoundDivisor. Example: charisma 60, opinion 5, multiplier 4,
		/// divisor 10, lower divisor 2 gives 80/10 = 8 and the interval [4, 8]. Integer division
		/// truncates before the clamp, and both divisors must be nonzero.
		/// </summary>
		public MinMaxInt MassRestoreInterval(IAttributeSet leaderAttrs, int troopOpinion)
		{
			int upper = Mathf.Max((leaderAttrs.Charisma + troopOpinion * settings.MultiplierOpinion) / settings.RestoreDivisor, 0);
			return new MinMaxInt(upper / settings.LowerBoundDivisor, upper);
		}


		/// <summary>
		/// Strict comparison: a sum exactly equal to HalvingThreshold is not halved.
		/// </summary>
		public bool IsHalved(IAttributeSet leaderAttrs, int troopOpinion, IAttributeSet unitAttrs)
		{
			return leaderAttrs.Charisma + troopOpinion * settings.MultiplierOpinion + unitAttrs.Bravery < settings.HalvingThreshold;
		}


		/// <summary>
		/// Example: charisma 70, minimum 40, divisor 10 gives a boost of 3, kept only if the dice
		/// roll against 70 − BoostDifficulty succeeds. When the boost is 0 or negative, the
		/// &amp;&amp; short-circuits, so no roll is consumed and 0 is returned.
		/// </summary>
		public int StandarbBearerBoost(int standardBearerCharisma)
		{
			int boost = (standardBearerCharisma - settings.BoostMinimumRequirement) / settings.BoostDivisor;
			if (boost > 0 && RandomGenerator.RollDice(standardBearerCharisma - settings.BoostDifficulty).IsSuccessful)
			{
				return boost;
			}
			return 0;
		}


		/// <summary>
		/// The boost is added after the roll and capped at the interval's Max, then halving
		/// truncates. Example: [4, 8], roll 6, boost 3 gives 9, capped to 8, halved to 4.
		/// </summary>
		public int MassRestoreAmount(MinMaxInt interval, bool isHalved, int boost)
		{
			int amount = RandomGenerator.RollInterval(interval.Min, interval.Max);
			amount = Mathf.Min(amount + boost, interval.Max);

			if (isHalved)
			{
				amount /= 2;
			}

			return amount;
		}


		/// <summary>
		/// Depends only on the leader's charisma; the encouraged character's own stats play no
		/// part.
		/// </summary>
		public int RestoredAmountIndividual(IAttributeSet leaderAttrs)
		{
			return leaderAttrs.Charisma / settings.RestoreDivisorIndividual;
		}
	}
}
