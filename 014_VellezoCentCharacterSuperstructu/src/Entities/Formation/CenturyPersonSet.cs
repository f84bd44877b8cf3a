/*
 * Tracks the people a century holds by role: three principalis slots (optio, signifer,
 * tesserarius) and a capped list of notable individuals, plus a count of notable individuals still
 * pending. Slots are filled through principalisCreator, which wraps a Legionary into a
 * Principalis, and a slot refuses a second occupant until it is relieved or removed. The Create
 * and Add paths raise PersonCreated with the character id and the Remove paths raise
 * PersonDestroyed. Promote, Relieve and PullOut change membership without those person events.
 * Lookups by character id check the three slots in order, then the list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Vellezo.Cent.CharacterSuperstructure.Creation.Finalization;
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation.Staff;
using Vellezo.Cent.Characters;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Entities.Formation
{
	public class CenturyPersonSet
	{
		private Principalis optio;
		private Principalis signifer;
		private Principalis tesserarius;
		/// <summary>
		/// The loading constructor rejects more entries than
		/// NotableIndividualConstants.MAX_NOTABLE_INDIVIDUALS.
		/// </summary>
		private readonly List<Legionary> notableIndividuals;
		
		// Reference
		private PrincipalisCreator principalisCreator;
		
		/// <summary>
		/// Kept between 0 and the room left in notableIndividuals by the PendingNotableIndividuals
		/// setter.
		/// </summary>
		private int pendingNotableIndividuals;
		
		/// <summary>
		/// When true, IsVacantPrincipalis reports no vacancy even if a slot is empty; the Create
		/// and Promote methods do not read it.
		/// </summary>
		private bool appointBlocked;
		
		// Events
		public event EventHandler<Int64> PersonCreated;
		public event EventHandler<Int64> PersonDestroyed;
		/// <summary>
		/// Raised after any slot is filled, whether by a Create or a Promote method, and carries no
		/// data.
		/// </summary>
		public event EventHandler PrincipalisAppointed;
		public event EventHandler AppointBlockChanged;
		public event EventHandler PendingNotableIndividualsChanged;
		
		public CenturyPersonSet(PrincipalisCreator principalisCreator)
		{
			this.principalisCreator = principalisCreator;
			this.notableIndividuals = new List<Legionary>();
			
			// Set through the properties so the same clamping applies; no handlers can be attached
			// yet, so the events reach nobody.
			AppointBlocked = false;
			PendingNotableIndividuals = 0;
		}

		/// <summary>
		/// Rebuilds a set from saved parts: the slots are taken as given without going through
		/// principalisCreator, so no appointment or person events fire.
		/// </summary>
		public CenturyPersonSet(PrincipalisCreator principalisCreator, Principalis optio, Principalis signifer, Principalis tesserarius, IReadOnlyCollection<Legionary> notableIndividuals, int pending)
			: this(principalisCreator)
		{
			this.optio = optio;
			this.signifer = signifer;
			this.tesserarius = tesserarius;
			
			this.notableIndividuals.AddRange(notableIndividuals);
			// Pending is set after the list is filled so its clamp counts the loaded individuals;
			// with a limit N and 3 loaded, any pending above N - 3 becomes N - 3.
			PendingNotableIndividuals = pending;
			if (this.notableIndividuals.Count > NotableIndividualConstants.MAX_NOTABLE_INDIVIDUALS)
			{
				throw new ArgumentException("Illegal number of notable individuals");
			}
		}

		public Principalis Optio => optio;

		public Principalis Signifer => signifer;

		public Principalis Tesserarius => tesserarius;

		public IEnumerable<Legionary> NotableIndividuals => notableIndividuals;

		/// <summary>
		/// Sorted by character id anew each time it is enumerated, since OrderBy is deferred.
		/// </summary>
		public IEnumerable<Legionary> OrderedNotableIndividuals => notableIndividuals.OrderBy(ni => ni.ContainedCharacter.Id);

		/// <summary>
		/// True when at least one slot is empty and appointment is not blocked.
		/// </summary>
		public bool IsVacantPrincipalis => (Optio == null || Signifer == null || Tesserarius == null) && !appointBlocked;
		
		public bool HasAny => Optio != null || Signifer != null || Tesserarius != null || notableIndividuals.Count > 0;
		
		public int PendingNotableIndividuals
		{
			get => pendingNotableIndividuals;
			set
			{
				// The ceiling shrinks as individuals are added, so pending plus present never
				// exceeds the limit, and a negative value becomes 0. The change event fires even
				// when the value is unchanged.
				pendingNotableIndividuals = Mathf.Clamp(value, 0, NotableIndividualConstants.MAX_NOTABLE_INDIVIDUALS - notableIndividuals.Count);
				PendingNotableIndividualsChanged?.Invoke(this, null);
			}
		}

		public bool AppointBlocked 
		{ 
			get => appointBlocked;
			set
			{
				appointBlocked = value;
				// Fires on every assignment, including one that sets the same value again.
				AppointBlockChanged?.Invoke(this, null);
			}
		}
		
		
		// Management
		public void CreateOptio(Legionary prospectiveOptio)
		{
			// AssignOptio throws before any event if the slot is taken, so PersonCreated only
			// follows a successful appointment.
			AssignOptio(prospectiveOptio);
			OnPersonCreated(prospectiveOptio);
		}

		/// <summary>
		/// Fills the slot for a legionary who already exists, so only PrincipalisAppointed fires
		/// and PersonCreated does not.
		/// </summary>
		public void PromoteToOptio(Legionary prospectiveOptio)
		{
			AssignOptio(prospectiveOptio);
		}

		// Relieving optio is a non-modal loss of status
		public void RelieveOptio() 
		{ 
			// Clears the slot without raising any event.
			this.optio = null;
		}
		
		public void RemoveOptio()
		{
			// An optio must be present; the Legionary is read before the slot is cleared so
			// PersonDestroyed can carry its character id.
			Legionary removedOptio = this.optio.Legionary;
			this.optio = null;
			OnPersonDestroyed(removedOptio);
		}
		
		public void CreateSignifer(Legionary prospectiveSignifer)
		{
			AssignSignifer(prospectiveSignifer);
			OnPersonCreated(prospectiveSignifer);
		}

		public void PromoteToSignifer(Legionary prospectiveSignifer)
		{
			AssignSignifer(prospectiveSignifer);
		}
		
		// Relieving signifer is a non-modal loss of status
		public void RelieveSignifer()
		{
			this.signifer = null;
		}

		public void RemoveSignifer()
		{
			Legionary removedSignifer = this.signifer.Legionary;
			this.signifer = null;
			OnPersonDestroyed(removedSignifer);
		}

		public void CreateTesserarius(Legionary prospectiveTesserarius)
		{
			AssignTesserarius(prospectiveTesserarius);
			OnPersonCreated(prospectiveTesserarius);
		}
		
		public void PromoteToTesserarius(Legionary prospectiveTesserarius)
		{
			AssignTesserarius(prospectiveTesserarius);
		}

		// Relieving tesserarius is a non-modal loss of status
		public void RelieveTesserarius() 
		{ 
			this.tesserarius = null;
		}
		
		public void RemoveTesserarius()
		{
			Legionary removedTesserarius = this.tesserarius.Legionary;
			this.tesserarius = null;
			OnPersonDestroyed(removedTesserarius);
		}

		public void AddNotableIndividual(Legionary notableIndividual)
		{
			// The decrement comes after the add so the clamp already counts the new member: with
			// limit N, 2 present and N - 2 pending, the result is 3 present and N - 3 pending.
			notableIndividuals.Add(notableIndividual);
			PendingNotableIndividuals--;
			OnPersonCreated(notableIndividual);
		}

		public bool IsNotableIndividual(Int64 personId) => notableIndividuals.Any(ni => ni.ContainedCharacter.Id == personId);

		// This doesn't fire the PersonDestroyed event because it's used in transferring.
		public bool PullOutNotableIndividual(Int64 personId) => notableIndividuals.RemoveAll(ni => ni.ContainedCharacter.Id == personId) > 0;
		
		public void RemoveNotableIndividual(Int64 personId)
		{
			// Only the first match is removed, while PullOutNotableIndividual removes every entry
			// with the id; a missing id throws here instead of returning false.
			Legionary removed = notableIndividuals.FirstOrDefault(ni => ni.ContainedCharacter.Id == personId);
			if (removed == null)
			{
				throw new ArgumentException($"The notable individual with id {personId} could not be found for removal");
			}
			
			notableIndividuals.Remove(removed);
			OnPersonDestroyed(removed);
		}

		public bool IsOptio(Int64 personId) => IsPrincipalis(optio, personId);

		public bool IsSignifer(Int64 personId) => IsPrincipalis(signifer, personId);
		
		public bool IsTesserarius(Int64 personId) => IsPrincipalis(tesserarius, personId);
		
		public bool IsCenturyPerson(Character character) => IsCenturyPerson(character.Id);
		
		public bool IsCenturyPerson(Int64 id) => TryGetById(id, out _);

		/// <summary>
		/// Checks optio, signifer, tesserarius and then the notable list, returning the first
		/// match; legionary is null when it returns false.
		/// </summary>
		public bool TryGetById(Int64 id, out Legionary legionary)
		{
			if (TryGetPrincipalis(optio, id, out legionary))
			{
				return true;
			}
			
			if (TryGetPrincipalis(signifer, id, out legionary))
			{
				return true;
			}
			
			if (TryGetPrincipalis(tesserarius, id, out legionary))
			{
				return true;
			}
			
			legionary = notableIndividuals.FirstOrDefault(ni => ni.ContainedCharacter.Id == id);
			if (legionary != null)
			{
				return true;
			}

			return false;
		}
		
		
		/// <summary>
		/// Same order as GetAllLegionaries: filled slots first, then notable individuals.
		/// </summary>
		public IReadOnlyCollection<Character> GetAllCharacters()
		{
			List<Character> res = new List<Character>();
			foreach (Legionary legionary in GetAllLegionaries())
			{
				res.Add(legionary.ContainedCharacter);
			}

			return res;
		}

		/// <summary>
		/// Empty slots are skipped, so the result holds 0 to 3 principales ahead of the notable
		/// individuals.
		/// </summary>
		public IReadOnlyCollection<Legionary> GetAllLegionaries()
		{
			List<Legionary> allLegionaries = new List<Legionary>();
			
			void AddPrincipalisIfExists(Principalis principalis)
			{
				if (principalis != null)
				{
					allLegionaries.Add(principalis.Legionary);
				}
			}
			AddPrincipalisIfExists(optio);
			AddPrincipalisIfExists(signifer);
			AddPrincipalisIfExists(tesserarius);
			
			foreach (Legionary notableIndividual in notableIndividuals)
			{
				allLegionaries.Add(notableIndividual);
			}

			return allLegionaries;
		}
		
		/// <summary>
		/// The flags can only leave out the optio and signifer; the tesserarius and every notable
		/// individual are included whenever present.
		/// </summary>
		public IReadOnlyCollection<Int64> GetAllIds(bool excludeOptio, bool excludeSignifer)
		{
			List<Int64> res = new List<Int64>();
			void AddPrincipalisIfExists(Principalis principalis)
			{
				if (principalis != null)
				{
					res.Add(principalis.Legionary.ContainedCharacter.Id);
				}
			}
			if(!excludeOptio)
			{
				AddPrincipalisIfExists(optio);
			}
			if(!excludeSignifer)
			{
				AddPrincipalisIfExists(signifer);
			}
			AddPrincipalisIfExists(tesserarius);
			
			foreach (Legionary notableIndividual in notableIndividuals)
			{
				res.Add(notableIndividual.ContainedCharacter.Id);
			}

			return res;
		}
		
		private bool IsPrincipalis(Principalis principalis, Int64 id)
		{
			// An empty slot or a slot with no Legionary makes the chained value null, and null
			// never equals an id, so the result is false.
			return principalis?.Legionary?.ContainedCharacter.Id == id;
		}
		
		private bool TryGetPrincipalis(Principalis principalis, Int64 id, out Legionary legionary)
		{
			if (IsPrincipalis(principalis, id))
			{
				legionary = principalis.Legionary;
				return true;
			}

			legionary = null;
			return false;
		}
		
		/// <summary>
		/// Each Assign method refuses an occupied slot with InvalidOperationException, builds the
		/// Principalis through principalisCreator, then raises PrincipalisAppointed; the field is
		/// set before the event so handlers see the slot filled.
		/// </summary>
		private void AssignOptio(Legionary prospectiveOptio)
		{
			if (optio != null)
			{
				throw new InvalidOperationException("Can't set the initial optio because an optio is already present in the century.");
			}
			
			optio = principalisCreator.MakeOptio(prospectiveOptio);
			PrincipalisAppointed?.Invoke(this, null);
		}
		
		private void AssignSignifer(Legionary prospectiveSignifer)
		{
			if (signifer != null)
			{
				throw new InvalidOperationException("Can't set the initial signifer because a signifer is already present in the century.");
			}
			
			signifer = principalisCreator.MakeSignifer(prospectiveSignifer);
			PrincipalisAppointed?.Invoke(this, null);
		}
		
		private void AssignTesserarius(Legionary prospectiveTesserarius)
		{
			if (tesserarius != null)
			{
				throw new InvalidOperationException("Can't set the initial tesserarius because a tesserarius is already present in the century.");
			}
			
			tesserarius = principalisCreator.MakeTesserarius(prospectiveTesserarius);
			PrincipalisAppointed?.Invoke(this, null);
		}
		
		private void OnPersonCreated(Legionary legionary)
		{
			// The event argument is the character id, not the Legionary itself.
			PersonCreated?.Invoke(this, legionary.ContainedCharacter.Id);
		}
		
		private void OnPersonDestroyed(Legionary legionary)
		{
			PersonDestroyed?.Invoke(this, legionary.ContainedCharacter.Id);
		}
	}
}
