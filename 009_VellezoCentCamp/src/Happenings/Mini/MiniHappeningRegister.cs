/*
 * Collects mini-happening outputs until the UI takes them. WriteLatest starts a new entry, and any
 * text later raised by the consequence repeater is attached to the newest entry. A happening's
 * consequence texts therefore land under it only if WriteLatest runs before its consequence
 * executes. Dispose detaches from the repeater.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Vellezo.Cent.Common.General;
using UnityEngine;

namespace Vellezo.Cent.Camp.Happenings.Mini
{
	public sealed class MiniHappeningRegister : IDisposable
	{
		private List<MiniHappeningOutput> registeredMiniHappenings;
		private TextRepeater consequenceRepeater;
		private bool disposed;


		public MiniHappeningRegister(TextRepeater consequenceRepeater)
		{
			this.consequenceRepeater = consequenceRepeater;
			this.consequenceRepeater.TextRepeating += ConsequenceRepeater_TextRepeating;

			registeredMiniHappenings = new List<MiniHappeningOutput>();
		}


		public void WriteLatest(string heading, string description)
		{
			registeredMiniHappenings.Add(new MiniHappeningOutput(heading, description));
		}

		/// <summary>
		/// Returns a copy and then empties the register, so the caller keeps its list while new
		/// happenings are written into the register.
		/// </summary>
		public IReadOnlyCollection<MiniHappeningOutput> TakeOutput()
		{
			List<MiniHappeningOutput> output = new List<MiniHappeningOutput>();
			output.AddRange(registeredMiniHappenings);
			registeredMiniHappenings.Clear();

			return output;
		}


		public void Dispose()
		{
			// The flag makes repeated Dispose calls harmless, so the handler is removed only once.
			if (!disposed)
			{
				disposed = true;
				consequenceRepeater.TextRepeating -= ConsequenceRepeater_TextRepeating;
			}
		}


		private void ConsequenceRepeater_TextRepeating(object sender, string consequence)
		{
			// Consequence text arriving before any entry exists is logged as a warning and
			// dropped.
			if (registeredMiniHappenings.Count > 0)
			{
				registeredMiniHappenings.Last().AddConsequence(consequence);
			}
			else
			{
				Debug.LogWarning("Trying to add the consequence text but latest mini-event is empty.");
			}
		}
	}
}
