/*
 * Inspector-edited settings that Fatigue reads for long-term fractions, brief-rest recovery and
 * level size, with the top fatigue level taken from the inherited tiers.
 */
namespace Vellezo.Cent.Characters.NonAbilities
{
	using System.Linq;
	using UnityEngine;

	public class FatigueConfiguration : StatTierSettings, IFatigueConfiguration
	{
		[SerializeField]
		[Range(0, 1f)]
		[Tooltip("The least punishing fraction of Fatigue added to Long-term Fatigue during battles")]
		private float longTermLowFraction;

		[SerializeField]
		[Range(0, 1f)]
		[Tooltip("Fraction of fatigue added to Long-term Fatigue during battles when Fatigue level is higher than 0 but not severe")]
		private float longTermModerateFraction;

		[SerializeField]
		[Range(0, 1f)]
		[Tooltip("Fraction of fatigue added to Long-term Fatigue during battles when Fatigue level is high but not the worst")]
		private float longTermSevereFraction;

		[SerializeField]
		[Range(0, 1f)]
		[Tooltip("Most punishing fraction of Fatigue added to Long-term Fatigue, used when the character is exhausted or worse")]
		private float longTermWorstFraction;

		/// <summary>
		/// With a value of 3, levels 1 and 2 use the moderate fraction, level 3 the severe one and
		/// level 4 and above the worst one; level 0 always uses the low fraction.
		/// </summary>
		[Space(5)]
		[SerializeField]
		[Tooltip("This is the level at which longTermSevereFraction is used. Above this, longTermWorstFraction is used")]
		private int levelToSevereFraction;

		[Space(5)]
		[SerializeField]
		[Range(0, 1f)]
		[Tooltip("The difference between current Fatigue and Long-term Fatigue multiplied by this constant is the amount that can be recovered during brief rests.")]
		private float shortRecoverPortion;

		[Space(5)]
		[SerializeField]
		[Tooltip("Endurance multiplier used to obtain the current Fatigue Level")]
		private int enduranceMultiplierPerLevel;

		public float LongTermLowFraction { get { return this.longTermLowFraction; } }

		public float LongTermModerateFraction { get { return this.longTermModerateFraction; } }

		public float LongTermSevereFraction { get { return this.longTermSevereFraction; } }

		public float LongTermWorstFraction { get { return this.longTermWorstFraction; } }

		public int LevelToSevereFraction { get { return this.levelToSevereFraction; } }

		public int EnduranceMultiplierPerLevel { get { return this.enduranceMultiplierPerLevel; } }

		public float ShortRecoverPortion { get { return this.shortRecoverPortion; } }

		public int MaxFatigueLevel
		{
			get
			{
				// The highest StatMeasure among the tiers is treated as the top fatigue level.
				return this.tiers.Max(t => t.StatMeasure);
			}
		}

		private void OnValidate()
		{
		}
	}
}
