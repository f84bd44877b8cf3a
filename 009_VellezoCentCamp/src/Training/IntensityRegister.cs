/*
 * Records the intensity chosen each turn in order and averages the most recent entries. The
 * average carries a flag saying whether enough turns existed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Vellezo.Cent.Common.General;
using UnityEngine;

namespace Vellezo.Cent.Camp.Training
{
	public class IntensityRegister
	{
		private readonly List<int> history;

		public IntensityRegister()
		{
			this.history = new List<int>();
		}

		public IReadOnlyCollection<int> History => this.history;
		
		public void Add(int intensity)
		{
			history.Add(intensity);
		}

		public int? GetByIndex(int index)
		{
			// An index past the end logs a warning and yields null instead of throwing.
			if (index >= history.Count)
			{
				Debug.LogWarning($"Index {index} for Training Intensity Register not found, returning default");
				return null;
			}

			return history[index];
		}

		public ValidatedAverage<double> GetAverage(int lastTurns)
		{
			// A non-positive window or an empty history returns an invalid average of 0; the empty
			// check also keeps LINQ Average from throwing on an empty sequence.
			if (lastTurns <= 0)
			{
				Debug.LogWarning($"The training intensity average of the last {lastTurns} turns was requested");
				return new ValidatedAverage<double>(false, 0);
			}

			if (history.Count() == 0)
			{
				Debug.LogWarning($"No turns have been added yet for this training intensity");
				return new ValidatedAverage<double>(false, 0);
			}

			// With fewer entries than requested, Skip receives a negative count and keeps every
			// entry, so the whole history is averaged but flagged invalid. Example: history [2, 4]
			// with lastTurns 3 gives average 3 and isValid false.
			bool isValid = history.Count() >= lastTurns;
			double avg = history.Skip(history.Count() - lastTurns).Average();

			return new ValidatedAverage<double>(isValid, avg);
		}
	}
}
