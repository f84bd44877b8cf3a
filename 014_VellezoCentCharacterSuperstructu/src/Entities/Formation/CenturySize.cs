/*
 * Holds a century's strength and casualty counters, seeded from a CenturySizePlain. Knockouts are
 * collected in a DeferredAmount under a lock and change the counters only when ApplyEnqueuedKo
 * runs, and every change to RemainingMen raises RemainingMenChanged. It also hands out a collapse
 * checker and a reinforcement applier built from the critical configuration it was given.
 */
using System;
using Vellezo.Cent.Common.General;
using Vellezo.Cent.Characters;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Entities.Formation
{
	public class CenturySize
	{
		private Int32 remainingMen;
		private Int32 koCount;
		private Int32 toBeGrievedKo;
		private Int32 reinforcements;
		private Int32 timesReinforced;
		
		private DeferredAmount koQueue;
		
		/// <summary>
		/// Guards koQueue between enqueuing and applying.
		/// </summary>
		private readonly object locker = new object();

		private ICenturySizeCollapsingConfiguration collapsingSettings;
		private IReinforcementConfiguration reinforcementSettings;
		
		public event EventHandler<ValueChangeEventArgs<int>> RemainingMenChanged;

		public CenturySize(CenturySizePlain initialData, ICenturySizeCriticalConfiguration criticalSettings)
		{
			this.remainingMen = initialData.RemainingMen;
			this.koCount = initialData.KoCount;
			this.toBeGrievedKo = initialData.ToBeGrievedKo;
			this.reinforcements = initialData.Reinforcements;
			this.timesReinforced = initialData.TimesReinforced;
			
			this.koQueue = new DeferredAmount();
			this.collapsingSettings = criticalSettings.CollapsingSettings;
			this.reinforcementSettings = criticalSettings.ReinforcementSettings;
		}
		
		public Int32 RemainingMen
		{
			get => remainingMen;
			private set
			{
				int previousValue = remainingMen;
				
				remainingMen = value;
				// Strength is clamped at 0; the args carry the requested change, the applied change
				// and the new value. From 3 to -2, they carry -5, -3 and 0.
				if (value < 0)
				{
					remainingMen = 0;
				}
				
				RemainingMenChanged?.Invoke(this, new ValueChangeEventArgs<int>(value - previousValue, remainingMen - previousValue, remainingMen));
			}
		}

		public Int32 KoCount => koCount;
		
		public Int32 ToBeGrievedKo => toBeGrievedKo;

		public Int32 Reinforcements => reinforcements;
		
		public Int32 TimesReinforced => timesReinforced;

		public void EnqueueKoIfBelongs(Character koCharacter)
		{
			lock (locker)
			{
				// Only characters of the player unit are counted; others are ignored without
				// error.
				if (koCharacter.BelongsToPlayerUnit)
				{
					koQueue.AddPending(1);
				}
			}
		}

		public void EnqueueNonCharacterKo(Int32 amount)
		{
			lock (locker)
			{
				koQueue.AddPending(amount);
			}
		}

		public void ApplyEnqueuedKo()
		{
			lock (locker)
			{
				// Remaining men is clamped at 0, while the KO and to-be-grieved totals add the
				// full pending amount: from 3 men with 5 pending, men become 0 and both counters
				// grow by 5.
				RemainingMen -= koQueue.PendingAmount;
				koCount += koQueue.PendingAmount;
				toBeGrievedKo += koQueue.PendingAmount;
				
				// Reset after applying so the same knockouts are not counted twice.
				koQueue.ResetPending();
			}
		}

		public void ClearToBeGrievedKo()
		{
			toBeGrievedKo = 0;
		}

		public bool Reinforce(int bringTo)
		{
			// A target below the current strength is refused; an equal target still succeeds,
			// adding 0 men but counting as a reinforcement. From 40 to 60 the gap is 20, added to
			// both RemainingMen and reinforcements.
			if (bringTo < RemainingMen)
			{
				return false;
			}

			int gap = bringTo - RemainingMen;
			RemainingMen += gap;
			reinforcements += gap;
			timesReinforced++;
			return true;
		}
		
		public CenturySizeCollapseChecker MakeCollapseChecker()
		{
			return new CenturySizeCollapseChecker(collapsingSettings);
		}

		public ReinforcementApplier MakeReinforcementApplier()
		{
			return new ReinforcementApplier(reinforcementSettings);
		}
	}
}
