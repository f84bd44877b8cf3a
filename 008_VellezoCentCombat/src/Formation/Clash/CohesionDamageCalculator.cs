using Vellezo.Cent.Combat.Formation.Battalions;
using Vellezo.Cent.Combat.Formation.Battalions.Commitments;
using Vellezo.Cent.Combat.Formation.Battalions.Stats;
using Vellezo.Cent.Common.Utils;
using UnityEngine;

namespace Vellezo.Cent.Combat.Formation.Clash
{
	/// <summary>
	///     Responsible for calculating the Cohesion Damage caused by much of the Clash
	/// </summary>
	/// <remarks>
	///     It calculates both the momentum damage and the advantage damage, due to their similarity.
	/// </remarks>
	public class CohesionDamageCalculator
	{
		/// <summary>
		/// Configuration sections are cached at construction, so later changes to the settings
		/// object's sections are not seen.
		/// </summary>
		private IClashConfiguration clashBaseSettings;

		private ICohesivenessConfiguration cohesivenessSettings;

		private IHesitationConfiguration hesitationSettings;

		public CohesionDamageCalculator(IMainFormationConfiguration settings)
		{
			clashBaseSettings = settings.ClashSettings;
			cohesivenessSettings = settings.CohesivenessSettings;
			hesitationSettings = settings.HesitationSettings;
		}

		/// <summary>
		/// Linear in momentum. Zero or negative momentum gives zero or negative damage.
		/// </summary>
		public int MomentumDamage(int momentumGained)
		{
			return momentumGained * clashBaseSettings.MomentumDamage;
		}

		/// <summary>
		/// Per-success damage is the base, plus low-front increments, plus the determination
		/// increment, then scaled by the multipliers. The flat bonus per advantage is added after
		/// scaling, so it is never multiplied.
		/// </summary>
		public int AdvantageDamage(Battalion attacker, Battalion defender, int successfulAdvantages, int damageBonusPerAdvantage)
		{
			// Defender damage
			int defenderDamage = clashBaseSettings.AdvantageBaseDamage;
			if (defender.BattalionStats.Cohesiveness.IsFrontLow)
			{
				defenderDamage += cohesivenessSettings.DamageIncrementBelowBase;
				// The danger increment applies only inside the low-front branch, so it stacks on
				// top of the low increment.
				if (defender.BattalionStats.Cohesiveness.IsFrontDanger)
				{
					defenderDamage += cohesivenessSettings.DamageIncrementBelowDanger;
				}
			}
			defenderDamage += defender.DeterminationComparer.DamageIncrement();

			// Multipliers
			float multiplier = 1.0f;
			// 1. Attacker or defender commitment multipliers
			multiplier *= CommitmentDamageMultiplier(attacker);
			multiplier *= CommitmentDamageMultiplier(defender);

			// 2. Hesitation
			if (defender.HesitationStatus.IsHesitation && !defender.HesitationStatus.IsHesitationSuppressed)
			{
				multiplier *= hesitationSettings.HesitantDamageMultiplier;
			}

			// 3. Removal or increase of attacks due to weapon abilities
			if (defender.BattalionStats.Cohesiveness.Front == 0)
			{
				multiplier *= defender.Unit.Inventory.GetWeapon().FormationValues.NoFrontDamageMultiplier;
			}

			// Rounding happens once, after all multipliers. For example, 5 × 1.2 gives 6, and 5 ×
			// 1.1 = 5.5 gives 5.
			defenderDamage = MathHelper.AccurateFloor(defenderDamage * multiplier);

			// For example, a per-success damage of 6 with a bonus of 2 over 3 successes gives 18 +
			// 6 = 24.
			return (defenderDamage * successfulAdvantages) + (damageBonusPerAdvantage * successfulAdvantages);
		}

		private float CommitmentDamageMultiplier(Battalion battalion)
		{
			return battalion.CommitmentStatus.Commitment.AdvantageDamageMultiplier;
		}
	}
}
