/*
 * Keeps the fighters in the current combat and links each to the list through its factions
 * tracker, so Add and Remove also attach or detach that back-reference; Remove and ApplyCombatEnd
 * dispose the fighters they drop.
 */
using System.Collections.Generic;
using System.Linq;
using Vellezo.Cent.Combat.Fighters;

namespace Vellezo.Cent.Combat
{
	public class ParticipantList
	{
		public IEnumerable<IFighter> Participants => participants;
		
		private List<IFighter> participants;

		public ParticipantList()
		{
			participants = new List<IFighter>();
		}

		public void Add(IFighter newParticipant)
		{
			participants.Add(newParticipant);
			newParticipant.FactionsTracker.SetParticipants(this);
		}

		public void Remove(IFighter participantToRemove)
		{
			participants.Remove(participantToRemove);
			participantToRemove.FactionsTracker.SetParticipants(null);
			participantToRemove.Dispose();
		}

		public bool Contains(IFighter fighter)
		{
			return participants.Contains(fighter);
		}

		/// <summary>
		/// Lazy query: it filters when enumerated, so later Add or Remove calls change what it
		/// yields.
		/// </summary>
		public IEnumerable<IFighter> GetEnemies(Faction fighterFaction)
		{
			return participants.Where(f => f.Side.Faction != fighterFaction);
		}
		
		public IFighter GetById(long characterId)
		{
			// Returns null when no participant has that character id; with duplicates, the
			// earliest added wins.
			return participants.FirstOrDefault(p => p.Character.Id == characterId);
		}

		public int FactionFighters(Faction fighterFaction)
		{
			return participants.Count(f => f.Side.Faction == fighterFaction);
		}

		public void ApplyCombatEnd()
		{
			foreach (var participant in participants)
			{
				participant.ResetAfterCombat();
				participant.Dispose();
			}

			participants.Clear();
		}
	}
}
