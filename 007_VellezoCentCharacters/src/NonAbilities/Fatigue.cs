/*
 * Tracks a character's fatigue as a short-term value that never reads below a long-term floor.
 * That floor is the accumulated long-term fraction plus the stress reported by the attached
 * reader. Fatigue is grouped into levels whose size is Endurance times a configured multiplier.
 * Gains in short-term fatigue also feed long-term fatigue, at a fraction that grows with the level
 * reached. Brief, medium and long rests and direct long-term changes lower these values,
 * FatigueChanged and LongTermChanged report the changes, and CreateMemento with the four-argument
 * constructor saves and restores the raw fields.
 */
namespace Vellezo.Cent.Characters.NonAbilities
{
	using System;
	using Vellezo.Cent.Characters.Attributes;
	using Vellezo.Cent.Common.Utils;
	using UnityEngine;

	public class Fatigue
	{
		/// <summary>
		/// Raw short-term value; it is read through CurrentFatigue, which raises it to LongTerm.
		/// </summary>
		private int currentFatigue;
		/// <summary>
		/// Float accumulator so fractional gains from CalculateLongTerm add up across calls; only
		/// its floor is exposed.
		/// </summary>
		private float longTerm;
		private IStressReader stressReader;

		private IFatigueConfiguration fatigueConfData;
		private IAttributeSet attributes;

		public Fatigue(IFatigueConfiguration fatigueConfData, IAttributeSet attributes)
		{
			this.fatigueConfData = fatigueConfData;
			this.attributes = attributes;

			// Starts with a null-object reader so LongTerm has a reader to query before
			// SetStressReader is called.
			this.stressReader = new StressReaderNull();
		}

		public Fatigue(
			IFatigueConfiguration fatigueConfData,
			IAttributeSet attributes,
			int currentFatigue,
			float longTerm)
			: this(fatigueConfData, attributes)
		{
			this.currentFatigue = currentFatigue;
			this.longTerm = longTerm;
		}

		public event EventHandler<int> FatigueChanged;

		public event EventHandler LongTermChanged;

		public int CurrentFatigue
		{
			get
			{
				// Never below LongTerm: with currentFatigue 3 and LongTerm 8 this reports 8.
				return Mathf.Max(this.currentFatigue, this.LongTerm);
			}

			private set
			{
				// The event carries the change in the reported value, not in the raw field, so a
				// rise still hidden under LongTerm reports 0; negative inputs are clamped to 0
				// first.
				int prevFatigue = this.CurrentFatigue;
				this.currentFatigue = Mathf.Max(0, value);
				this.FatigueChanged?.Invoke(this, this.CurrentFatigue - prevFatigue);
			}
		}

		public int LongTerm
		{
			get
			{
				// Floors the accumulated fraction, then adds stress: 7.9 with stress 2 gives 9.
				return MathHelper.AccurateFloor(this.longTerm) + this.stressReader.CurrentStress;
			}
		}

		public int ShortTermDecrementLimit
		{
			get
			{
				// A single decrease in ModifyShortTermFatigue can remove at most one level's worth
				// of fatigue.
				return this.FatigueLevelSize();
			}
		}

		public bool IsFatigueLevelMaxed
		{
			get
			{
				return this.FatigueLevel() >= this.fatigueConfData.MaxFatigueLevel;
			}
		}

		public int BriefRestReduction
		{
			get
			{
				// Recovers the configured portion of the gap above LongTerm, negated for
				// ModifyShortTermFatigue: CurrentFatigue 30, LongTerm 10 and portion 0.5 give -10.
				return -MathHelper.AccurateFloor((this.CurrentFatigue - this.LongTerm) * this.fatigueConfData.ShortRecoverPortion);
			}
		}

		public void OverrideFatigue(int fatigue, int fatigueLongTerm)
		{
			// Writes the raw fields without raising either event.
			this.currentFatigue = fatigue;
			this.longTerm = fatigueLongTerm;
		}

		public void SetStressReader(IStressReader stressReader)
		{
			this.stressReader = stressReader;
		}

		public void ApplyBriefRest()
		{
			this.ModifyShortTermFatigue(this.BriefRestReduction);
		}

		public void ModifyShortTermFatigue(int increment)
		{
			int newFatigue = this.CurrentFatigue + increment;

			float newLongTermFatigue = this.longTerm;
			// Example: level size 10, CurrentFatigue 15 (level 1), increment 12: the first 5
			// points reach 20 and are charged at level 1, the other 7 at level 2.
			if (increment > 0)
			{
				// How much less we need to reach the next level
				int challengePoints = this.TotalFatigueForNextLevel() - this.CurrentFatigue;
				// At the top level challengePoints can be zero or negative, so the whole increment
				// is charged at that level.
				if (increment <= challengePoints || this.IsFatigueLevelMaxed)
				{
					// Gain in long term is the same
					newLongTermFatigue += this.CalculateLongTerm(increment, this.FatigueLevel());
				}
				else
				{
					// Otherwise we need to do math by sections
					float longTerm = 0;
					int size = challengePoints;
					int currFatigueLevel = this.FatigueLevel();
					longTerm += this.CalculateLongTerm(size, currFatigueLevel);

					int remainingIncrement = increment - size;
					while (remainingIncrement > 0)
					{
						// Calculate limited next portion
						size = Mathf.Min(remainingIncrement, this.FatigueLevelSize());
						remainingIncrement -= size;
						// Capping keeps sections past the top level at the top level's fraction.
						currFatigueLevel = Mathf.Min(currFatigueLevel + 1, this.fatigueConfData.MaxFatigueLevel);

						// Calculate long term increment given its resulting fatigue level
						longTerm += this.CalculateLongTerm(size, currFatigueLevel);
					}

					newLongTermFatigue += longTerm;
				}
			}
			else if (increment < 0)
			{
				// Larger cuts are trimmed by adding the excess back: size 10 and increment -14
				// leave a net drop of 10.
				int limit = this.ShortTermDecrementLimit;
				if (Mathf.Abs(increment) > limit)
				{
					int excessReduction = Mathf.Abs(increment) - limit;
					newFatigue += excessReduction;
				}
			}

			// CurrentFatigue is set before longTerm, so FatigueChanged handlers still see the old
			// LongTerm; LongTermChanged is raised on every call, even for a zero increment.
			this.CurrentFatigue = newFatigue;
			this.longTerm = newLongTermFatigue;
			this.OnLongTermChanged();
		}

		public void ApplyMediumTermRest()
		{
			// Drops short-term fatigue to the floor; longTerm is untouched and no LongTermChanged
			// is raised.
			this.CurrentFatigue = this.LongTerm;
		}

		public void ApplyLongTermRest()
		{
			this.longTerm = 0f;
			this.CurrentFatigue = 0;
			OnLongTermChanged();
		}

		public void ModifyLongTermFatigue(int qty)
		{
			this.longTerm += qty;

			if (this.longTerm < 0)
			{
				this.longTerm = 0;
			}

			this.OnLongTermChanged();

			// Recovery of strength resets current fatigue, or stress incomes add up to it
			if (qty < 0)
			{
				this.CurrentFatigue = 0;
			}
		}

		public int FatigueLevel()
		{
			// Integer division: size 10 and CurrentFatigue 25 give level 2, capped at
			// MaxFatigueLevel.
			return Mathf.Min(this.CurrentFatigue / this.FatigueLevelSize(), this.fatigueConfData.MaxFatigueLevel);
		}

		public int FatigueLevelSize()
		{
			return this.attributes.Endurance * this.fatigueConfData.EnduranceMultiplierPerLevel;
		}

		public int TotalFatigueForNextLevel()
		{
			// At the top level this returns that level's own threshold instead of a higher one.
			return Mathf.Min(this.FatigueLevel() + 1, this.fatigueConfData.MaxFatigueLevel) * this.FatigueLevelSize();
		}

		public FatigueMemento CreateMemento()
		{
			// Stores raw fields, so stress and the LongTerm floor are applied again after a
			// restore.
			return new FatigueMemento(this.currentFatigue, this.longTerm);
		}

		public void OnLongTermChanged()
		{
			this.LongTermChanged?.Invoke(this, null);
		}

		private float CalculateLongTerm(int shortTerm, int fatigueLevel)
		{
			// Level 0 uses the low fraction; above that the level is compared with
			// LevelToSevereFraction: below gives moderate, equal gives severe, above gives worst.
			if (fatigueLevel == 0)
			{
				return shortTerm * this.fatigueConfData.LongTermLowFraction;
			}
			else if (fatigueLevel < this.fatigueConfData.LevelToSevereFraction)
			{
				return shortTerm * this.fatigueConfData.LongTermModerateFraction;
			}
			else if (fatigueLevel == this.fatigueConfData.LevelToSevereFraction)
			{
				return shortTerm * this.fatigueConfData.LongTermSevereFraction;
			}
			else
			{
				return shortTerm * this.fatigueConfData.LongTermWorstFraction;
			}
		}
	}
}
