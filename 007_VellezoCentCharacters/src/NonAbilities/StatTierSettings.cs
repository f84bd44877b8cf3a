/*
 * Maps a stat value to a tier from a list edited in the Inspector, where each tier carries a
 * threshold, a modifier and a localized description.
 */
using Vellezo.Cent.Localization;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Vellezo.Cent.Characters.NonAbilities 
{
	[Serializable]
	public class StatTier
	{
		[SerializeField]
		[Tooltip("At this value/level or above, the Stat is considered at least in this Tier")]
		private int statMeasure;

		[SerializeField]
		private int modifier;

		[SerializeField]
		private LocalizableText description;

		public int StatMeasure => statMeasure;
		public int Modifier => modifier;

		public string GetLocalizedDescription() => description.GetLocalizedText();
	}

	public class StatTierSettings : ScriptableObject
	{
		[SerializeField]
		protected List<StatTier> tiers;

		public IEnumerable<StatTier> Tiers => tiers;

		public StatTier GetTier(int statMeasure)
		{
			// Picks the tier with the highest threshold that is not above the value. With
			// thresholds 0, 10 and 20, a value of 15 gives the tier at 10. A value of -5 matches
			// none and falls back to the tier at 0. An empty list makes First throw
			// InvalidOperationException.
			StatTier suitable = Tiers.Where(s => s.StatMeasure <= statMeasure)
				.OrderByDescending(s => s.StatMeasure)
				.FirstOrDefault();

			if(suitable == null)
			{
				suitable = Tiers.OrderBy(s => s.StatMeasure).First();
			}

			return suitable;
		}
	}
}
